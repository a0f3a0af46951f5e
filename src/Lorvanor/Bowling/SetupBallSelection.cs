/*
 * Builds the ball-choice list from its child BallSelection components and keeps it in step with
 * the player profile and with store purchases. Awake fills each entry by index with the manager's
 * ball name and the profile's style count, then marks the manager's current ball. It also
 * subscribes to two static events, which OnDestroy removes. A profile style update refreshes the
 * one entry with a matching name, and a ball-style purchase refreshes every entry with a count of
 * 10. Enabling and disabling the object shows and hides the bottom banner ad.
 */
using UnityEngine;

namespace Lorvanor.Bowling
{
	public class SetupBallSelection : MonoBehaviour {

		private BallManager ballManager;
		private BallSelection[] m_ballSelections;

		/// <summary>
		/// Matching is by name: the first entry whose getName equals ballName is updated, and the
		/// loop stops there. If no name matches, no entry is updated.
		/// </summary>
		private void UpDateInfoBallStyle(string ballName, int numBall) {
			Debug.Log("OnFinishedWatchVideoBallStyle :" + ballName + " - " + numBall);
			for (int i = 0; i < m_ballSelections.Length; ++i )
			{
				string localName = m_ballSelections[i].getName();
				if (ballName == localName)
				{
					m_ballSelections[i].updateInfo(numBall);
					break;
				}
			}
			// Selected
			if (numBall == 0)
			{
				// When the count reaches 0, the entry at the default free ball style index is
				// marked selected.
				m_ballSelections[App.Constants.DefaultFreeBallStyle].setSelected(true);
			}
		}

		private void OnPurchasedBallStyle() {
			Debug.Log("SetupBallSelection::OnPurchasedBallStyle ");
			int numBall = 10;
			for (int i = 0; i < m_ballSelections.Length; ++i)
			{
				m_ballSelections[i].updateInfo(numBall);
			}
		}

		void Awake() {
			// Reference to manager
			ballManager = BallManager.Instance;
			PlayerProfile.UpDateInfoBallStyle += UpDateInfoBallStyle;
			MyIAPScript.OnPurchasedBallStyle += OnPurchasedBallStyle;

			// Scene
			BowlingPlayer player = (BowlingPlayer)FindObjectOfType(typeof(BowlingPlayer));
			CommonMenu commonMenu = (CommonMenu)FindObjectOfType(typeof(CommonMenu));

			int currentBallIdx = ballManager.getCurrentBallIdx();
			// Each Ball selection
			m_ballSelections = GetComponentsInChildren<BallSelection>();
			for (int i = 0; i < m_ballSelections.Length; ++i) {
				m_ballSelections[i].setSceneObjects(player, commonMenu);

				string ballName = BallManager.Instance.getBallName(i);
				int numBallStyle = PlayerProfile.Instance.getBallStyleNum(ballName);
				m_ballSelections[i].setBall(i, ballName, numBallStyle);
				if (i == currentBallIdx) {
					m_ballSelections[i].setSelected (true);
				}
			}
		}

		/// <summary>
		/// Re-reads the children instead of using the cached array. Only the entry at exceptIdx
		/// keeps its state; an index out of range deselects all of them.
		/// </summary>
		public void uncheckAll(int exceptIdx)
		{
			BallSelection[] ballSelections = GetComponentsInChildren<BallSelection>();
			for (int i = 0; i < ballSelections.Length; ++i) {
				if (i != exceptIdx) {
					ballSelections[i].setSelected(false);
				}
			}
		}

		void OnEnable() {
			AdsManager.Instance.showBannerAdBottom();
		}

		void OnDisable() {
			AdsManager.Instance.hideBannerAd();
		}


		void OnDestroy() {
			PlayerProfile.UpDateInfoBallStyle -= UpDateInfoBallStyle;
			MyIAPScript.OnPurchasedBallStyle -= OnPurchasedBallStyle;
		}
	}
}
