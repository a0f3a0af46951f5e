/*
 * Plays ball sounds from the SoundManager's clips while the ball touches objects tagged AlleyBase.
 * On contact it plays an impact sound scaled by hit speed, while contact lasts it plays the
 * rolling clip, and when contact ends it stops. Each step is skipped when the sound effects
 * setting is off.
 */
using UnityEngine;

namespace Lorvanor.Bowling
{
    public class BallRollingSoundScript : MonoBehaviour
    {
        private AudioClip impactSound;
        private AudioClip rollingSound;
        private AudioSource audioSource;

        /// <summary>
        /// Fixed rolling volume; impact hits below the threshold speed are silent.
        /// </summary>
        private float rollingVolum = 0.5f;
        private float impactSoundThreshold = 0.5f;

        private void Start()
        {
            audioSource = GetComponent<AudioSource>();

            impactSound = SoundManager.Instance.ballAlleyImpactSound;
            rollingSound = SoundManager.Instance.ballRollingSound;
        }

        private void OnCollisionEnter(Collision collision)
        {
            if (collision.gameObject.tag != "AlleyBase")
            {
                return;
            }

            if (SettingManager.Instance.SoundFxOn())
            {
                audioSource.clip = impactSound;

                // Volume maps impact speed linearly from the threshold to four times it. With 0.5,
                // speeds from 0.5 to 2.0 give volumes from 0 to 1, so a speed of 1.25 gives 0.5.
                // Slower hits give 0 and faster ones are clamped to 1.
                float vol = Mathf.InverseLerp(impactSoundThreshold, impactSoundThreshold * 4f, collision.relativeVelocity.magnitude);
                audioSource.volume = vol;
                audioSource.Play();
            }
        }

        private void OnCollisionStay(Collision collision)
        {
            if (collision.gameObject.tag != "AlleyBase")
            {
                return;
            }

            if (SettingManager.Instance.SoundFxOn())
            {
                // The rolling clip starts only when nothing is playing, so an impact sound
                // finishes first. While contact lasts, the rolling clip restarts each time it
                // ends.
                if (!audioSource.isPlaying)
                {
                    audioSource.clip = rollingSound;
                    audioSource.volume = rollingVolum;
                    audioSource.Play();
                }
            }
        }

        private void OnCollisionExit(Collision collision)
        {
            if (collision.gameObject.tag != "AlleyBase")
            {
                return;
            }

            // Stop is skipped when sound effects are off, so a clip already playing keeps going.
            if (SettingManager.Instance.SoundFxOn())
            {
                audioSource.Stop();
            }
        }

    }
}
