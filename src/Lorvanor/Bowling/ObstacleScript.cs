/*
 * Handles an obstacle that plays a sound and spawns an effect when the bowling ball hits it, and
 * that can be put back where it started. OnEnable records the local position, the rotation and the
 * Rigidbody's kinematic flag, and IObstacle.ResetLocation restores the pose from them.
 */
using UnityEngine;

/**
 * アプリ名: BowlingBall KnockdownEX
 * ファイル名: ObstacleScript.cs
 * バージョン: 1.0.0
 * 概要: ビーチロケとフォレストロケのフィールドにある障害のスクリプト
 */

namespace Lorvanor.Bowling
{
	public class ObstacleScript : MonoBehaviour ,IObstacle
	{
		//衝突音
		private AudioClip audioClip;
		//故障直すために初期位置と回転を記録
		private Vector3 originalPosition;
		private Quaternion originalRotation;
        //衝突時に表示するエフェクト
		public GameObject effectPrefab;
		AudioSource audioSource;
		private bool m_isKinematic;

        void OnEnable()
		{
			// The AudioSource is added only once, even when the object is enabled many times.
			if (audioSource == null)
				audioSource = gameObject.AddComponent<AudioSource>();
			audioClip = SoundManager.Instance.obstacleCollisionDefault;
			// The pose is captured on every enable, so disabling and re-enabling a displaced
			// obstacle makes its current pose the new reset target.
			originalPosition = gameObject.transform.localPosition;
			originalRotation = gameObject.transform.localRotation;
			if (null != gameObject.GetComponent<Rigidbody>()) {
				m_isKinematic = gameObject.GetComponent<Rigidbody>().isKinematic;
			}
		}

        /*
        ボールは当たって 故障あるstatue 直すには
        */
        void IObstacle.ResetLocation()
		{
			// A non-kinematic body is made kinematic for the move and switched back afterwards. A
			// body that was already kinematic is left untouched.
			if ((null != gameObject.GetComponent<Rigidbody>()) && (false == m_isKinematic)) {
				gameObject.GetComponent<Rigidbody>().isKinematic = true;
			}
			gameObject.transform.localRotation = originalRotation;
			gameObject.transform.localPosition = originalPosition;
			if ((null != gameObject.GetComponent<Rigidbody>()) && (false ==m_isKinematic)) {
				gameObject.GetComponent<Rigidbody>().isKinematic = false;
			}
		}

        private void OnCollisionEnter(Collision collision)
		{
			if (collision.gameObject.tag == "BowlingBall")
            {
				if (SettingManager.Instance.SoundFxOn() == true) {
					audioSource.volume = SoundManager.Instance.obstacleCollisionVolume;
					audioSource.PlayOneShot(audioClip);
				}
				if (effectPrefab) {
                    //回転はなし
					Quaternion rotation = Quaternion.Euler(0f, 0f, 0f);
					// The effect is placed at the first contact point with no rotation. It is not
					// parented to the obstacle.
					GameObject.Instantiate(effectPrefab, collision.contacts[0].point, rotation);
				}
			}
      }
	}
}
