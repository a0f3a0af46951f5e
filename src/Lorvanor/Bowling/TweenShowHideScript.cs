/*
 * Slides its object between two world positions with iTween over moveTime seconds and plays the
 * window sound on each move. Enabling the object snaps it to hideLocation, so it starts in the
 * hidden place.
 */
using UnityEngine;

namespace Lorvanor.Bowling
{
	public class TweenShowHideScript : MonoBehaviour {

		public Vector3 showLocation = new Vector3(0, 0, 0);
		public Vector3 hideLocation = new Vector3(-2, 0, 0);
		public float moveTime = 1.0f;

		void OnEnable () {
			gameObject.transform.position = hideLocation;
		}

		public void show()
		{
			playSound();
			iTween.MoveTo(gameObject, showLocation, moveTime);
		}

		public void hide()
		{
			playSound();
			iTween.MoveTo(gameObject, hideLocation, moveTime);
		}

		private void playSound() {
			SoundManager.Instance.playOpenWindowSound();
		}
	}
}
