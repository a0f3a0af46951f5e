/*
 * Runs the in-game HUD. While enabled, it subscribes to CommonMenu's static open/close events,
 * pausing the BowlingPlayer when a popup opens and unpausing when it closes. It records the
 * overlay that Escape should close: help, settings or quit. It also forwards results from the
 * player to the top bar, the pin count, strike and game-over popups and the result panel. At the
 * end of a game it records the score in PlayerProfile and reports it to the game services.
 */
using UnityEngine;
using UnityEngine.SceneManagement; // To be able to load scenes
using DG.Tweening;

namespace Lorvanor.Bowling{
	public class InGameMenu : MonoBehaviour
{	
	/// <summary>
	/// Starts at 1. Update acts only on HelpScreen, SettingScreen and QuitScreen; the other values
	/// make Escape do nothing.
	/// </summary>
	public enum CurrentScreen
	{
		PlayerScreen = 1,
		BallScreen,
		PinScreen,
		HelpScreen,
		QuitScreen,
		SettingScreen,
		ShareWindow
	}
	
		
	public PinCountScript pinCountScript;
	public StrikeSpareScript strikeScript;
	public GameOverScript gameOverScript;
	public TopBarScript topBarScript;
	public GameObject homeButton;
	public CommonMenu m_commonMenu;
	public GameObject topBar;
	public GameObject resultLongPath;
	private bool isPauseButtonHide = false;
		
	BowlingPlayer bowlingScript;
	
	public GameObject pause_3_4 ;
	public GameObject pause_9_16 ;
	public GameObject pause_10_16 ;
	public GameObject pause_480_800 ;
	public GameObject pause_600_1200 ;
	public GameObject pause_default_2_3 ;
	

	/// <summary>
	/// PlayerScreen means plain gameplay with no overlay to close.
	/// </summary>
	CurrentScreen curScreen = CurrentScreen.PlayerScreen;
    Vector3 settingsShowPos;
	Vector3 backToMenuShowPos;
	Vector3 helpShowPos;
	Vector3 commonHidePos;
	AppManager manager;
	SettingManager m_settings;
	float optiomMenuMoveTime = 1.4f;

	void OnEnable()
	{
		registerCommonMenu();
	}

	/// <summary>
	/// The events are static, so handlers stay attached after this object goes away unless
	/// OnDisable removes them; every += here has a matching -= below.
	/// </summary>
	void registerCommonMenu()
	{
		CommonMenu.OnSettingOpened += OnSettingOpened;
		CommonMenu.OnSettingClosed += OnSettingClosed;
		CommonMenu.OnLevelOpened += OnLevelOpened ;
		CommonMenu.OnLevelClosed += OnLevelClosed;
		CommonMenu.OnStoreOpened += OnStoreOpened;
		CommonMenu.OnStoreClosed += OnStoreClosed;
		CommonMenu.OnHelpOpened += OnHelpOpened;
		CommonMenu.OnHelpClosed += OnHelpClosed;
		CommonMenu.OnHighScoreOpened += OnHighScoreOpened;
		CommonMenu.OnHighScoreClosed += OnHighScoreClosed;
		CommonMenu.OnSocialOpened += OnSocialOpened;
		CommonMenu.OnSocialClosed += OnSocialClosed;
		CommonMenu.OnWatchVideoOpened += OnWatchVideoOpened;
		CommonMenu.OnWatchVideoClosed += OnWatchVideoClosed;
		CommonMenu.OnVideoAdsOpened += OnVideoAdsOpened;
		CommonMenu.OnVideoAdsClosed += OnVideoAdsClosed;
		CommonMenu.OnBallSelectionOpened += OnBallSelectionOpened;
		CommonMenu.OnBallSelectionClosed += OnBallSelectionClosed;
		CommonMenu.OnNetworkErrorOpened += OnNetworkErrorOpened;
		CommonMenu.OnNetworkErrorClosed += OnNetworkErrorClosed;
	}

	void unregisterCommonMenu()
	{
		CommonMenu.OnSettingOpened -= OnSettingOpened;
		CommonMenu.OnSettingClosed -= OnSettingClosed;
		CommonMenu.OnLevelOpened -= OnLevelOpened ;
		CommonMenu.OnLevelClosed -= OnLevelClosed;
		CommonMenu.OnStoreOpened -= OnStoreOpened;
		CommonMenu.OnStoreClosed -= OnStoreClosed;
		CommonMenu.OnHelpOpened -= OnHelpOpened;
		CommonMenu.OnHelpClosed -= OnHelpClosed;
		CommonMenu.OnHighScoreOpened -= OnHighScoreOpened;
		CommonMenu.OnHighScoreClosed -= OnHighScoreClosed;
		CommonMenu.OnSocialOpened -= OnSocialOpened;
		CommonMenu.OnSocialClosed -= OnSocialClosed;
		CommonMenu.OnWatchVideoOpened -= OnWatchVideoOpened;
		CommonMenu.OnWatchVideoClosed -= OnWatchVideoClosed;
		CommonMenu.OnVideoAdsOpened -= OnVideoAdsOpened;
		CommonMenu.OnVideoAdsClosed -= OnVideoAdsClosed;
		CommonMenu.OnBallSelectionOpened -= OnBallSelectionOpened;
		CommonMenu.OnBallSelectionClosed -= OnBallSelectionClosed;
		CommonMenu.OnNetworkErrorOpened -= OnNetworkErrorOpened;
		CommonMenu.OnNetworkErrorClosed -= OnNetworkErrorClosed;
	}

	public void hideIngameButtons()
	{
		homeButton.SetActive(false);
		m_commonMenu.hideAllButtons();
	}

	public void showIngameButtons()
	{
		homeButton.SetActive(true);
		m_commonMenu.showAllButtons();
	}
 
	 public void OpenHelp() // Helper function to show the help menu
	 {
		m_commonMenu.OnHelpOpen();

	 }
		
	 void OnDisable () {

		unregisterCommonMenu();
			
	 }

	/// <summary>
	/// Each Opened handler pauses the player and each Closed handler unpauses it. Settings and help
	/// also record curScreen so Escape can close them.
	/// </summary>
	public void OnSettingOpened()
	{
		bowlingScript.Pause(true);
		curScreen = CurrentScreen.SettingScreen;
	}

	public void OnSettingClosed()
	{
		// curScreen is not reset here; it stays SettingScreen until Resume sets PlayerScreen.
		bowlingScript.Pause(false);
	}

	public void OnStoreOpened()
	{
		bowlingScript.Pause(true);
	}

	public void OnStoreClosed()
	{
		bowlingScript.Pause(false);
	}

	public void OnHelpOpened()
	{
		bowlingScript.Pause(true);
		curScreen = CurrentScreen.HelpScreen;
	}

	public void OnHelpClosed()
	{
		bowlingScript.Pause(false);
	}

	public void OnHighScoreOpened()
	{
		bowlingScript.Pause(true);
	}

	public void OnHighScoreClosed()
	{
		bowlingScript.Pause(false);
	}

	public void OnSocialOpened()
	{

		bowlingScript.Pause(true);
	}

	public void OnSocialClosed()
	{
		bowlingScript.Pause(false);
	}

	public void OnVideoAdsOpened()
	{
		bowlingScript.Pause(true);
	}

	public void OnVideoAdsClosed()
	{
		bowlingScript.Pause(false);
	}

	public void OnWatchVideoOpened()
	{
		bowlingScript.Pause(true);
	}

	public void OnWatchVideoClosed()
	{
		bowlingScript.Pause(false);
	}

	public void OnNetworkErrorOpened()
	{
		bowlingScript.Pause(true);
	}

	public void OnNetworkErrorClosed()
	{
		bowlingScript.Pause(false);

	}

	public void OnBallSelectionOpened()
	{
		
		// Ball selection also hides the HUD, and closing it goes through Resume, which shows the
		// HUD again and resets curScreen.
		bowlingScript.Pause(true);
		HideAll();
		 	
	}

	public void OnBallSelectionClosed()
	{
		bowlingScript.Pause(false);
		Resume();
	}

	void setLocations()
	{
		Vector3 p = topBar.transform.localPosition;
		Debug.Log ("SafeArea " + Screen.safeArea);
		// Lowers the top bar by the amount from Utils.getTopAdjustGUI. Start calls this once, and
		// each further call would lower it again.
		p.y -= Utils.getTopAdjustGUI ();
		topBar.transform.localPosition = p;
		
	}
	



	void setActiveObjects (){	
		
	}
		

	void Awake() 
	{	
		// Awake runs before OnEnable, so bowlingScript is already looked up when the event
		// handlers are attached. If no object is tagged BowlingPlayer it stays null, and the pause
		// handlers would then throw NullReferenceException.
		manager = AppManager.Instance;
	    m_settings = SettingManager.Instance;

		GameObject player = GameObject.FindWithTag ("BowlingPlayer");
		if (null != player) {
			bowlingScript = player.GetComponent<BowlingPlayer> ();
		}
	}

    
   public void gameReady(bool flg)
    {
		// Readies the HUD for a new game. It closes popups, hides the HUD, then Resume shows the
		// top bar and home button, unpauses and resets curScreen. It refreshes the level and group
		// labels and zeroes the pin count. flg only decides whether the common menu buttons are
		// shown too.
		m_commonMenu.hideAllPopups();

		HideAll();
		Resume();
		updateCurrentLevel(LevelManager.Instance.getCurrentLevel());
		updateCurrentGroup(LevelManager.Instance.getCurrentGroup());
		topBarScript.setPinCount(0);
    	if (flg)
			showIngameButtons();

    }



    
    // Use this for initialization
    void Start () {

    	// Runs before anything else in Start so the top bar sits at its adjusted position from the
    	// first frame.
    	setLocations();

		commonHidePos.x =-200f;

		resultLongPath.SetActive(false);
	
		showIngameButtons();

    }
	
	// Update is called once per frame
	void Update () {
		
		// On Android, the back button arrives as KeyCode.Escape.
		if (Input.GetKeyDown(KeyCode.Escape)) {
			
			if (curScreen != CurrentScreen.PlayerScreen)
			{
				if (curScreen == CurrentScreen.HelpScreen)
				{
					backFromHelp();
				} else if (curScreen == CurrentScreen.SettingScreen) {
					OnBackFromSettings();
				} else if (curScreen == CurrentScreen.QuitScreen) {
					OnQuitNo();
				}
			}

  	   	}
	}


    public void setupScreenLocations()
	{
	}

	public void OnBacktoMainMenu()
	{
		HideAll();
		// The HUD stays hidden until Escape triggers OnQuitNo or a button resumes.
		curScreen = CurrentScreen.QuitScreen;
	}

	public void OnHome(){
		SceneManager.LoadScene("MainMenu");
	}


	
	public void OnLevelOpened()
	{
		bowlingScript.Pause(true);
		HideAll();
	}
	
	


	public void OnQuitNo(){
		Resume();
	}

	public void OnQuitYes(){
		SceneManager.LoadScene("MainMenu");
	}

	public void OnReplayButton() {
		// The result panel is hidden and a new game starts on the group the player already holds.
		resultLongPath.SetActive(false);
		bowlingScript.setupNewGame();
	}
	

	public void OnLevelClosed()
	{	
		// Resume already unpauses through Pause(false); bowlingScript.Resume is called as well.
		HideAll();
		Resume();
		bowlingScript.Resume();
	}
	
	
	public void ShowEndGame()
	{
		HideAll();
		resultLongPath.SetActive(true);
		// These values are read from the player before anything is recorded.
		int numStrike = bowlingScript.getNumStrike();
		int fallenPinNum = bowlingScript.getFallenPinNum();
		int totalPinIncludesPrevious = bowlingScript.getTotalPins();

		int lastLevel = PlayerProfile.Instance.getLastLevelPlayed();
		int lastGroup = PlayerProfile.Instance.getLastGroupPlayed();
		
		// The best scores are read before updateScore, so the panel gets the values from before
		// this game's pins are stored.
		int highestScore =  PlayerProfile.Instance.getHighestScore(lastGroup, lastLevel);
		int topPlayerScore = PlayerProfile.Instance.getTopPlayerScore(lastGroup, lastLevel);
		string group = LevelManager.Instance.getGroupName(lastGroup, lastLevel);
		// For example, group name G and level 3 give "G:3".
		string levelStr = group + ":" + lastLevel.ToString();
		PlayerProfile.Instance.updateScore(lastGroup, lastLevel, fallenPinNum);
		MyGameServicesScript.Instance.ReportScore(lastGroup, lastLevel, fallenPinNum);

		resultLongPath.GetComponent<ResultLongPathScript>().setupDetails(levelStr, totalPinIncludesPrevious, numStrike, fallenPinNum, highestScore, topPlayerScore);
		
		resultLongPath.GetComponent<ResultLongPathScript>().Show();
	}
	
	/// <summary>
	/// Only hides the home button and top bar; it does not pause, so callers pause themselves when
	/// needed.
	/// </summary>
	public void HideAll()
	{
		homeButton.SetActive(false);
		topBar.SetActive(false);
	}
	
	public void showPinCount(int pin_fallen)
	{

		pinCountScript.Show(pin_fallen);
		// The popup shows this throw's pins, and the top bar shows the running total taken from
		// the player.
		showTotalPinSofar ();
		
	}



	void showTotalPinSofar () {
		int pinFallenSoFar = bowlingScript.getPinFallenSoFar();
		topBarScript.setPinCount(pinFallenSoFar);
	}
	
	public void updateCurrentLevel(int currentLevel)
	{
		topBarScript.setLevelNum(currentLevel);
	}
	
	public void updateCurrentGroup(int currentGroup)
	{
		topBarScript.setGroupNum(currentGroup);
	}
	public void ShowGameOver() {
		// The ball-timer variant is used only when the last alley had at least one fallen pin.
		bool withBallTimer = bowlingScript.getLastAlleyPinFallenSoFar() > 0;
		int pinFallenSoFar = bowlingScript.getPinFallenSoFar();
		gameOverScript.OnShow (withBallTimer, pinFallenSoFar);
	}
	
	public void showStrike()
	{
		strikeScript.OnShow();
		showTotalPinSofar();
	}
	

	
	public void OnBackFromSettings()
	{
		Resume();
	}
	
	public void OnBackFromHelp()
	{
		Resume();
	}
	
	public void backFromHelp()
	{
		Resume();
	}
	
	public void backFromQuitToMenu()
	{
		Resume();
	}
	
	/// <summary>
	/// The shared way back to play, used by Escape, quit-no and closing the level or ball-selection
	/// popups. It shows the HUD, unpauses and marks gameplay as the current screen.
	/// </summary>
	public void Resume()
	{
		topBar.SetActive(true);
		homeButton.SetActive(true);
		bowlingScript.Pause(false);
		curScreen = CurrentScreen.PlayerScreen;
	}

	public void OnSettingButton()
	{
		// Only stops the music; the settings popup itself is opened elsewhere, and OnSettingOpened
		// pauses the player.
		m_settings.StopMusic();
	}
	

	public void helpButtonPressed(GameObject go){
		HideAll ();
	}
	
	}
}
