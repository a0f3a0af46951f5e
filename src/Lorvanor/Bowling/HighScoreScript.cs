/*
 * Shows a bottom banner ad while enabled and hides it on disable. The buttons forward to the game
 * service singleton captured on enable, which opens the leaderboard or achievements UI.
 */
using UnityEngine;

namespace Lorvanor.Bowling {
	public class HighScoreScript : MonoBehaviour
	{
		MyGameServicesScript m_gameService;

		void OnEnable()
		{
			m_gameService = MyGameServicesScript.Instance;
			AdsManager.Instance.showBannerAdBottom();
		}

		void OnDisable()
		{
			AdsManager.Instance.hideBannerAd();
		}
		
		public void OnLeaderboard()
		{
			m_gameService.ShowLeaderboardUI();
		}
		
		public void OnAchievements()
		{
			m_gameService.ShowAchievementUI();
		}
	}
}
