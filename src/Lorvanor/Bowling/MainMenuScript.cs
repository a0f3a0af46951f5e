/*
 * Drives the main menu. It hides the location group while any common sub-screen is open and shows
 * it again when that sub-screen closes. It also colours an internet status sprite from online
 * checks, prepares and shows ads, and loads scenes from buttons. Handlers for the static
 * CommonMenu and OnlineCheck events are added in Awake and removed in OnDestroy; static events
 * hold their handlers, so without removal they would keep calling into a destroyed menu. Start
 * caches ads and requests the top player scores.
 */
using Crosstales.OnlineCheck;
using UnityEngine;
using UnityEngine.SceneManagement;

namespace Lorvanor.Bowling
{
    public class MainMenuScript : MonoBehaviour
    {
        public UISprite m_internetStatus;
        public GameObject m_locationGroup;
        public CommonMenu m_commonMenu;

        private AdsManager m_adsManager;

        void Awake()
        {
            // Each subscription here is paired with a removal in OnDestroy.
            registerCommonMenu();
            OnlineCheck.OnOnlineCheckComplete += colorKnob;
        }

        /// <summary>
        /// Ten sub-screens each raise an Opened and a Closed event. Every Opened event goes to
        /// OnSubScreenOpened and every Closed event goes to OnSubScreenClosed.
        /// </summary>
        private void registerCommonMenu()
        {
            CommonMenu.OnSettingOpened += OnSubScreenOpened;
            CommonMenu.OnSettingClosed += OnSubScreenClosed;

            CommonMenu.OnStoreOpened += OnSubScreenOpened;
            CommonMenu.OnStoreClosed += OnSubScreenClosed;

            CommonMenu.OnHelpOpened += OnSubScreenOpened;
            CommonMenu.OnHelpClosed += OnSubScreenClosed;

            CommonMenu.OnHighScoreOpened += OnSubScreenOpened;
            CommonMenu.OnHighScoreClosed += OnSubScreenClosed;

            CommonMenu.OnSocialOpened += OnSubScreenOpened;
            CommonMenu.OnSocialClosed += OnSubScreenClosed;

            CommonMenu.OnWatchVideoOpened += OnSubScreenOpened;
            CommonMenu.OnWatchVideoClosed += OnSubScreenClosed;

            CommonMenu.OnVideoAdsOpened += OnSubScreenOpened;
            CommonMenu.OnVideoAdsClosed += OnSubScreenClosed;

            CommonMenu.OnNetworkErrorOpened += OnSubScreenOpened;
            CommonMenu.OnNetworkErrorClosed += OnSubScreenClosed;

            CommonMenu.OnAboutOpened += OnSubScreenOpened;
            CommonMenu.OnAboutClosed += OnSubScreenClosed;

            CommonMenu.OnOtherGamesOpened += OnSubScreenOpened;
            CommonMenu.OnOtherGamesClosed += OnSubScreenClosed;
        }

        /// <summary>
        /// This list must mirror registerCommonMenu exactly. Any handler left out would stay
        /// attached to the static event after this menu is destroyed.
        /// </summary>
        private void unregisterCommonMenu()
        {
            CommonMenu.OnSettingOpened -= OnSubScreenOpened;
            CommonMenu.OnSettingClosed -= OnSubScreenClosed;

            CommonMenu.OnStoreOpened -= OnSubScreenOpened;
            CommonMenu.OnStoreClosed -= OnSubScreenClosed;

            CommonMenu.OnHelpOpened -= OnSubScreenOpened;
            CommonMenu.OnHelpClosed -= OnSubScreenClosed;

            CommonMenu.OnHighScoreOpened -= OnSubScreenOpened;
            CommonMenu.OnHighScoreClosed -= OnSubScreenClosed;

            CommonMenu.OnSocialOpened -= OnSubScreenOpened;
            CommonMenu.OnSocialClosed -= OnSubScreenClosed;

            CommonMenu.OnWatchVideoOpened -= OnSubScreenOpened;
            CommonMenu.OnWatchVideoClosed -= OnSubScreenClosed;

            CommonMenu.OnVideoAdsOpened -= OnSubScreenOpened;
            CommonMenu.OnVideoAdsClosed -= OnSubScreenClosed;

            CommonMenu.OnNetworkErrorOpened -= OnSubScreenOpened;
            CommonMenu.OnNetworkErrorClosed -= OnSubScreenClosed;

            CommonMenu.OnAboutOpened -= OnSubScreenOpened;
            CommonMenu.OnAboutClosed -= OnSubScreenClosed;

            CommonMenu.OnOtherGamesOpened -= OnSubScreenOpened;
            CommonMenu.OnOtherGamesClosed -= OnSubScreenClosed;
        }

        /// <summary>
        /// Visibility is a plain on/off with no count of open screens. If two sub-screens are open
        /// at once, closing either one shows the location group again.
        /// </summary>
        public void OnSubScreenOpened()
        {
            m_locationGroup.SetActive(false);
        }

        public void OnSubScreenClosed()
        {
            m_locationGroup.SetActive(true);
        }

        void OnDestroy()
        {
            OnlineCheck.OnOnlineCheckComplete -= colorKnob;

            unregisterCommonMenu();
        }

        /// <summary>
        /// Only available decides the colour, and the reachability argument is not read. If the
        /// sprite is unassigned or destroyed, the Unity object test is false and nothing changes.
        /// </summary>
        private void colorKnob(bool available, NetworkReachability networkReachability)
        {
            if (m_internetStatus)
            {
                if (available)
                {
                    m_internetStatus.color = Color.green;
                }
                else
                {
                    m_internetStatus.color = Color.red;
                }
            }
        }

        // Use this for initialization
        void Start()
        {
            // m_adsManager is assigned only here, so the button handlers below depend on Start
            // having run.
            m_adsManager = AdsManager.Instance;

            AdsManager.Instance.cacheRewardVideoAd();
            AdsManager.Instance.cacheInititialAd();
            AdsManager.Instance.showInititialAd("ContextShowDuringGame");

            // Requests the top player scores once, when the menu starts.
            MyGameServicesScript.Instance.loadTopPlayerScores();
        }

        /// <summary>
        /// Application.Quit closes a built player and has no effect in the editor.
        /// </summary>
        public void OnYesQuitDlg()
        {
            Application.Quit();
        }

        public void OnCacheRewardedVideo()
        {
            m_adsManager.cacheRewardVideoAd();
        }

        public void OnShowRewardedVideo()
        {
            m_adsManager.showRewardVideoAd("ContextShowDuringGame");
        }

        public void OnShowInititialAd()
        {
            m_adsManager.showInititialAd("ContextShowDuringGame");
        }

        /// <summary>
        /// Scenes load by literal name, and each scene must be included in the build settings.
        /// </summary>
        public void OnEasyMobile()
        {
            SceneManager.LoadScene("DemoHome");
        }

        public void OnUndersea()
        {
            SceneManager.LoadScene("Bowling_undersea");
        }

        public void OnSpace()
        {
            SceneManager.LoadScene("Space_zero_y");
        }

        public void OnIslandNew()
        {
            SceneManager.LoadScene("Island_zero_y");
        }

        public void OnMysticForest()
        {
            SceneManager.LoadScene("Mystic_terrain_zero_y");
        }

    }
}
