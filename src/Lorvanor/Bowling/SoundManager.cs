/*
 * Persistent singleton that plays one-shot sound effects through an AudioSource it adds to its own
 * object. Each play method first sets that shared source's volume to the clip's configured level
 * and then calls PlayOneShot. Because every clip uses the one source, the volume set last also
 * applies to any one-shot still playing.
 */
using UnityEngine;

namespace Lorvanor.Bowling
{
	/// <summary>
	/// Handle all the sounds in the game
	/// - Play Sound Effects
	/// </summary>
	public class SoundManager : SingletonPerfect<SoundManager> {

		/// <summary>
		/// Reads and writes the base class's mInstance field, casting it to SoundManager.
		/// </summary>
		public static SoundManager Instance
		{
			get
			{
				return (SoundManager)SoundManager.mInstance;
			}
			set
			{
				SoundManager.mInstance = value;
			}
		}

		#region Sound Effects
		public AudioClip obstacleCollisionDefault;
		public AudioClip pinHit;
		public AudioClip throwBall;
		public AudioClip ballRollingSound;
		public AudioClip ballAlleyImpactSound;
		public AudioClip openWindowSound;
		public AudioClip endGameSound;
		public AudioClip addCoinSound;
		public AudioClip buttonClickSound;
		#endregion

		#region Volume
		/// <summary>
		/// These values are assigned to AudioSource.volume, which Unity treats in the 0 to 1 range.
		/// </summary>
		public float obstacleCollisionVolume = 0.2f;
		public float pinHitVolume = 1;
		public float throwBallVolume = 1;
		public float ballRollingSoundVolume = 1;
		public float ballAlleyImpactSoundVolume = 1;
		public float openWindowSoundVolume = 1;
		public float endGameSoundVolume = 1;
		public float addCoinSoundVolume = 1;
		public float buttonClickSoundVolume = 1;
		#endregion

		private AudioSource audioSource;

		void OnEnable() {
			// Adds a new AudioSource on every enable, and the play methods need this to have run
			// first.
			audioSource = gameObject.AddComponent<AudioSource>();
		}

		void Awake() {
			// Keeps this object alive across scene loads, so the same instance serves every scene.
			DontDestroyOnLoad(this);
		}

		public void playAddCoinSound() {
			audioSource.volume = addCoinSoundVolume;
			audioSource.PlayOneShot(addCoinSound);
		}

		public void playButtonClickSound() {
			audioSource.volume = buttonClickSoundVolume;
			audioSource.PlayOneShot(buttonClickSound);
		}

		public void playEndGameSound() {
			audioSource.volume = endGameSoundVolume;
			audioSource.PlayOneShot(endGameSound);
		}

		public void playOpenWindowSound() {
			audioSource.volume = openWindowSoundVolume;
			audioSource.PlayOneShot(openWindowSound);
		}
	}
}
