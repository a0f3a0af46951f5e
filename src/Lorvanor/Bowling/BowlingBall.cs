/*
 * Controls the bowling ball object. It records its starting pose in Awake, and StartNew returns it
 * there with physics frozen and reapplies the selected style's material and mesh from BallManager.
 * Hide parks the ball far below the scene, and the AudioSource is played or stopped for the
 * rolling sound.
 */
using UnityEngine;

namespace Lorvanor.Bowling
{
	public class BowlingBall : MonoBehaviour
	{
		public GameObject effect;
		private AudioSource audio;
		private BowlingPlayer bowlingScript;
		private AppManager manager;
		private Vector3 origPosition;
		private Quaternion origRotation;
		private BallManager ballManager;

		/// <summary>
		/// Position where Hide parks the ball out of view.
		/// </summary>
		private Vector3 hidePos = new Vector3(0f, -100f, 0f);

        void Awake()
		{
			manager = AppManager.Instance;
			audio = GetComponent<AudioSource>();
            ballManager = BallManager.Instance;

            origPosition = transform.position;
            origRotation = transform.rotation;
        }

		/// <summary>
		/// Setting isKinematic stops physics from moving the ball at its reset pose. The trail is
		/// disabled so no streak is drawn from the old position.
		/// </summary>
		public void StartNew()
		{
			transform.position = origPosition;
            transform.rotation = origRotation;

			transform.GetComponent<Rigidbody>().isKinematic = true;

			setBallOption();
			transform.GetComponent<TrailRenderer>().enabled = false;
		}

        public void setBallOption()
        {
            int idx = ballManager.getCurrentBallIdx();
            BallOption ballOption = ballManager.getBallOptAtIdx(idx);
            transform.GetComponent<Renderer>().sharedMaterial = ballOption.m_mat;

            // The mesh is copied from the MeshFilter on the option's effect object.
            transform.GetComponent<MeshFilter>().sharedMesh = ballOption.m_effect.transform.GetComponent<MeshFilter>().sharedMesh;
        }
		
		public void Hide()
		{
			transform.GetComponent<Rigidbody>().isKinematic = true;

			transform.position = hidePos;
		}

		public void SetEffect(GameObject gobj)
		{
			effect = gobj;
		}

		public GameObject GetEffect()
		{
			return effect;
		}

		public void SetBowlingScript(BowlingPlayer script)
		{
			bowlingScript = script;
		}

		public void playBallRolling()
		{
			audio.Play();
		}

		public void stopBallRolling()
		{
			audio.Stop();
		}

	}
}
