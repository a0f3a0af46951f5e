/*
 * Offer button whose label shows the configured video reward in balls. Clicking it hides the
 * button, opens ball selection, starts a rewarded video and logs the ad start.
 */
using UnityEngine;

namespace Lorvanor.Bowling
{
	public class WatchVideo : MonoBehaviour {

		public CommonMenu m_commonMenu;
		public UILabel m_numBall;

		void Awake() {
			m_numBall.text = ConfigManager.Instance.ConversionVideoToCoins.ToString() + " balls";
		}

		public void OnVideoClick()
		{
			gameObject.SetActive (false);
			m_commonMenu.OnBallSelectionOpen();
			AdsManager.Instance.showRewardVideoAd("ContextBallStyle");
			AnalyticManager.Instance.AdStart(true);
        }
	}
}
