using UnityEngine;

namespace Lorvanor.Bowling
{
	/// <summary>
	/// Game-over popup under the InGameMenu: shows the pins fallen so far, then after showTime
	/// hides itself and hands on to the result panel through InGameMenu.ShowEndGame.
	/// </summary>
	public class GameOverScript : MonoBehaviour
	{
		public InGameMenu inGameMenu;
		public UILabel pinFallenText;
		public GameObject ballTimer;
		public float showTime = 2.0f;

		vp_Timer.Handle m_Timer = new vp_Timer.Handle();

		/// <summary>
		/// The ball timer shows only when withBallTimer is set.
		/// </summary>
		public void OnShow(bool withBallTimer, int pinFallenSoFar)
		{
			pinFallenText.text = pinFallenSoFar.ToString();
			ballTimer.SetActive(withBallTimer);
			gameObject.SetActive(true);
			vp_Timer.In(showTime, new vp_Timer.Callback(OnHide), m_Timer);
		}

		private void OnHide()
		{
			gameObject.SetActive(false);
			inGameMenu.ShowEndGame();
		}
	}
}
