/*
 * Opens and closes the menu panels and raises a static event for each open and each close. The
 * visible set of menu buttons depends on whether the active scene is named MainMenu. Opening ball
 * selection or the level list hides the buttons, and closing them shows the buttons again. The
 * watch-video and network-error panels each close ball selection while up and reopen it when
 * closed. The store is driven through its StoreScript rather than by deactivating the object.
 */
using System;

using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

namespace Lorvanor.Bowling
{
public class CommonMenu : MonoBehaviour
{
    /// <summary>
    /// Panels shown and hidden by the open and close handlers below.
    /// </summary>
    public GameObject m_store;
    public GameObject m_levels;
    public GameObject m_settings;
    public GameObject m_help;
    public GameObject m_highScore;
    public GameObject m_ballSelection; // panel
    public GameObject m_ballSelectionViewUI; // view
    public GameObject m_about;
    public GameObject m_otherGames;
    public GameObject m_watchVideo;
    public GameObject m_networkError;

    /// <summary>
    /// Menu buttons; which of them appear depends on whether the scene is MainMenu.
    /// </summary>
    public GameObject m_IAPButton;
    public GameObject m_shareButton;
    public GameObject m_levelsButton;
    public GameObject m_helpButton;
    public GameObject m_settingsButton;
    public GameObject m_highScoreButton;
    public GameObject m_ballSelectionButton;
    public GameObject m_aboutButton;
    public GameObject m_otherGamesButton;

    #region Event
    /// <summary>
    /// Static events belong to the class, not an instance, so subscribers stay attached across
    /// scenes until they unsubscribe. Each event is raised only when it has handlers.
    /// </summary>
    public static event Action OnSettingOpened;
    public static event Action OnSettingClosed;

    public static event Action OnHighScoreOpened;
    public static event Action OnHighScoreClosed;

    public static event Action OnBallSelectionOpened;
    public static event Action OnBallSelectionClosed;

    public static event Action OnLevelOpened;
    public static event Action OnLevelClosed;

    public static event Action OnStoreOpened;
    public static event Action OnStoreClosed;

    public static event Action OnHelpOpened;
    public static event Action OnHelpClosed;

    public static event Action OnAboutOpened;
    public static event Action OnAboutClosed;
    
    public static event Action OnOtherGamesOpened;
    public static event Action OnOtherGamesClosed;

    public static event Action OnSocialOpened;
    public static event Action OnSocialClosed;
    
    public static event Action OnVideoAdsOpened;
    public static event Action OnVideoAdsClosed;

    public static event Action OnWatchVideoOpened;
    public static event Action OnWatchVideoClosed;

    public static event Action OnNetworkErrorOpened;
    public static event Action OnNetworkErrorClosed;

    #endregion

    /// <summary>
    /// Set in Start from the active scene's name. Before Start it is false, so hide and show calls
    /// use the in-game set.
    /// </summary>
    bool m_isMainMenu;

    // Use this for initialization
    void Start()
    {
        if (SceneManager.GetActiveScene().name == "MainMenu")
        {
            m_isMainMenu = true;
        }
        
        setupButtons();
    }

    /// <summary>
    /// Turning all nine buttons off first keeps those outside this scene's set hidden. For example,
    /// levels, ball selection and help stay off in MainMenu.
    /// </summary>
    void setupButtons()
    {
        m_IAPButton.SetActive(false);
        m_shareButton.SetActive(false);
        m_levelsButton.SetActive(false);
        m_helpButton.SetActive(false);
        m_settingsButton.SetActive(false);
        m_highScoreButton.SetActive(false);
        m_ballSelectionButton.SetActive(false);
        m_aboutButton.SetActive(false);
        m_otherGamesButton.SetActive(false);

        showAllButtons();    
    }

    /// <summary>
    /// Both sets include store, share, high score and settings. About and other games belong only
    /// to the main-menu set; levels, ball selection and help belong only to the in-game set.
    /// </summary>
    public void hideAllButtons()
    {
        if (m_isMainMenu)
        {
            m_IAPButton.SetActive(false);
            m_shareButton.SetActive(false);
            m_highScoreButton.SetActive(false);
            m_settingsButton.SetActive(false);
            m_aboutButton.SetActive(false);
            m_otherGamesButton.SetActive(false);
        }
        else
        {
            m_IAPButton.SetActive(false);
            m_shareButton.SetActive(false);
            m_highScoreButton.SetActive(false);
            m_settingsButton.SetActive(false);
            m_levelsButton.SetActive(false);
            m_ballSelectionButton.SetActive(false);
            m_helpButton.SetActive(false);
        }
    }

    public void showAllButtons()
    {
        if (m_isMainMenu)
        {
            m_IAPButton.SetActive(true);
            m_shareButton.SetActive(true);
            m_highScoreButton.SetActive(true);
            m_settingsButton.SetActive(true);
            m_aboutButton.SetActive(true);
            m_otherGamesButton.SetActive(true);
        }
        else
        {
            m_IAPButton.SetActive(true);
            m_shareButton.SetActive(true);
            m_highScoreButton.SetActive(true);
            m_settingsButton.SetActive(true);
            m_levelsButton.SetActive(true);
            m_ballSelectionButton.SetActive(true);
            m_helpButton.SetActive(true);
        }
    }

    /// <summary>
    /// Does nothing unless levels, the store and the store's StoreScript all exist. The store is
    /// hidden through StoreScript.Hide, not deactivated.
    /// </summary>
    public void hideAllPopups()
    {
        if (null != m_levels && null != m_store && null != m_store.GetComponent<StoreScript>())
        {
            m_levels.SetActive(false);
            m_store.GetComponent<StoreScript>().Hide();
        }
    }

    public void hideBallSelection()
    {
        m_ballSelectionViewUI.SetActive(false);
    }

    public void showBallSelection()
    {
        m_ballSelectionViewUI.SetActive(true);
    }

    /// <summary>
    /// Closing ball selection here re-enables the menu buttons while this panel is up.
    /// OnWatchVideoClose reopens ball selection, which hides the buttons again.
    /// </summary>
    public void OnWatchVideoOpen()
    {
        m_watchVideo.SetActive(true);
        OnBallSelectionClose();
        if (OnWatchVideoOpened != null)
            OnWatchVideoOpened();
    }

    public void OnWatchVideoClose()
    {
        m_watchVideo.SetActive(false);
        if (OnWatchVideoClosed != null)
            OnWatchVideoClosed();
        OnBallSelectionOpen();
    }

    /// <summary>
    /// Same pattern as watch video: ball selection gives way to the error panel and returns when
    /// the panel closes.
    /// </summary>
    public void OnNetworkErrorOpen()
    {
        m_networkError.SetActive(true);
        OnBallSelectionClose();
        if (OnNetworkErrorOpened != null)
            OnNetworkErrorOpened();
    }

    public void OnNetworkErrorClose()
    {
        m_networkError.SetActive(false);
        if (OnNetworkErrorClosed != null)
            OnNetworkErrorClosed();
        OnBallSelectionOpen();
    }

    /// <summary>
    /// Opens a fixed store page through Application.OpenURL.
    /// </summary>
    public void OnRateItButton()
    {
        string url = "http://play.google.com/store/apps/details?id=com.Lorvanor.BowlingTalents";
        Application.OpenURL(url);
    }

    public void OnDownloadOtherGameButton()
    {
        string url = "https://play.google.com/store/apps/details?id=com.Lorvanor.MyBowlingParadiseGooPlay";
        Application.OpenURL(url);
    }

    #region Store
    /// <summary>
    /// The panel is activated before setupDetails and Show run on its StoreScript. An analytics
    /// event is recorded on every open.
    /// </summary>
    public void OnStoreOpen()
    {
        m_store.SetActive(true);
        m_store.GetComponent<StoreScript>().setupDetails();
        AnalyticManager.Instance.StoreOpen();
        m_store.GetComponent<StoreScript>().Show();
        if (OnStoreOpened != null)
            OnStoreOpened();
    }

    /// <summary>
    /// Leaves m_store active, relies on StoreScript.Hide and also hides the banner ad.
    /// </summary>
    public void OnStoreClose()
    {
        m_store.GetComponent<StoreScript>().Hide();
        AdsManager.Instance.hideBannerAd();
        if (OnStoreClosed != null)
            OnStoreClosed();
    }
    #endregion

    /// <summary>
    /// Shares the app URL from ConfigManager with empty text.
    /// </summary>
    public void OnShare()
    {
        EasyMobile.Sharing.ShareURL(ConfigManager.Instance.getAppURL(), string.Empty);
    }

    #region Settings
    public void OnSettingOpen()
    {
        m_settings.SetActive(true);
        if (OnSettingOpened != null)
            OnSettingOpened();
    }

    public void OnSettingClose()
    {
        m_settings.SetActive(false);
        if (OnSettingClosed != null)
            OnSettingClosed();
    }
    #endregion

    #region HighScore
    public void OnHighScoreOpen()
    {
        m_highScore.SetActive(true);
        if (OnHighScoreOpened != null)
            OnHighScoreOpened();
    }

    public void OnHighScoreClose()
    {
        m_highScore.SetActive(false);
        if (OnHighScoreClosed != null)
            OnHighScoreClosed();
    }
    #endregion

    #region BallSelection
    /// <summary>
    /// Runs the profile's network check, then shows both the panel and its view and hides the menu
    /// buttons. OnBallSelectionClose reverses each step.
    /// </summary>
    public void OnBallSelectionOpen()
    {
        PlayerProfile.Instance.checkNetwork();
        m_ballSelection.SetActive(true);
        m_ballSelectionViewUI.SetActive(true);
        if (OnBallSelectionOpened != null)
            OnBallSelectionOpened();
        hideAllButtons();
    }

    public void OnBallSelectionClose()
    {
        m_ballSelection.SetActive(false);
        m_ballSelectionViewUI.SetActive(false);
        if (OnBallSelectionClosed != null)
            OnBallSelectionClosed();
        showAllButtons();
    }
    #endregion

    #region Level
    /// <summary>
    /// The level panel also hides the menu buttons while it is open.
    /// </summary>
    public void OnLevelOpen()
    {
        m_levels.SetActive(true);
        if (OnLevelOpened != null)
            OnLevelOpened();
        hideAllButtons();
    }

    public void OnLevelClose()
    {
        m_levels.SetActive(false);
        if (OnLevelClosed != null)
            OnLevelClosed();
        showAllButtons();
    }
    #endregion

    #region Help
    /// <summary>
    /// Help, about, other games and settings toggle only their own object and event; the buttons
    /// stay as they are.
    /// </summary>
    public void OnHelpOpen()
    {
        m_help.SetActive(true);
        if (OnHelpOpened != null)
            OnHelpOpened();
    }

    public void OnHelpClose()
    {
        m_help.SetActive(false);
        if (OnHelpClosed != null)
            OnHelpClosed();
    }
    #endregion

    #region About
    public void OnAboutOpen()
    {
        m_about.SetActive(true);
        if (OnAboutOpened != null)
            OnAboutOpened();
    }

    public void OnAboutClose()
    {
        m_about.SetActive(false);
        if (OnAboutClosed != null)
            OnAboutClosed();
    }
    #endregion

    #region OtherGames
    public void OnOtherGamesOpen()
    {
        m_otherGames.SetActive(true);
        if (OnOtherGamesOpened != null)
            OnOtherGamesOpened();
    }

    public void OnOtherGamesClose()
    {
        m_otherGames.SetActive(false);
        if (OnOtherGamesClosed != null)
            OnOtherGamesClosed();
    }
    #endregion
    
    #region Social
    /// <summary>
    /// These have no panel; they only raise the event.
    /// </summary>
    public void OnSocialOpen()
    {
        if (OnSocialOpened != null)
            OnSocialOpened();
    }

    public void OnSocialClose()
    {
        if (OnSocialClosed != null)
            OnSocialClosed();
    }
    #endregion

    #region VideoAds
    public void OnVideoAdsOpen()
    {
        if (OnVideoAdsOpened != null)
            OnVideoAdsOpened();
    }

    public void OnVideoAdsClose()
    {
        if (OnVideoAdsClosed != null)
            OnVideoAdsClosed();
    }
    #endregion
}
}
