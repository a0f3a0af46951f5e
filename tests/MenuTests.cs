using System;
using System.IO;
using System.Linq;
using DarkTonic.MasterAudio;
using EasyMobile;
using Lorvanor.Bowling.Host;
using UnityEngine;
using UnityEngine.Analytics;
using UnityEngine.SceneManagement;
using Xunit;

namespace Lorvanor.Bowling.Tests
{
	public class MenuTests : EngineTest
	{
		/// <summary>
		/// Both share buttons, on the main menu and on the result screen, are expected to print
		/// this link.
		/// </summary>
		const string GoogleLink = "http://play.google.com/store/apps/details?id=com.example.sampleapp";

		static MainMenuScript Main { get { return Game.Find<MainMenuScript>(); } }

		[Fact]
		public void TheMainMenuHidesItsMapUnderScreensLocksLocationsAndShowsTheNetwork()
		{
			Game.Boot();
			CommonMenu common = Main.m_commonMenu;
			// The main menu shows About and Other Games but not Levels or Ball Selection; the
			// beach menu shows the opposite.
			Assert.True(common.m_aboutButton.activeSelf && common.m_otherGamesButton.activeSelf);
			Assert.False(common.m_levelsButton.activeSelf || common.m_ballSelectionButton.activeSelf);

			common.OnSettingOpen();
			Assert.False(Main.m_locationGroup.activeSelf);
			common.OnSettingClose();
			Assert.True(Main.m_locationGroup.activeSelf);

			using (Endpoint network = new Endpoint())
			{
				// The online check takes its address from this process-wide variable. The status
				// is green while the local endpoint answers and red once the variable is cleared.
				Environment.SetEnvironmentVariable("ONLINE_CHECK_URL", network.Url);
				PlayerProfile.Instance.checkNetwork();
				Assert.Equal(Color.green, Main.m_internetStatus.color);
			}
			Environment.SetEnvironmentVariable("ONLINE_CHECK_URL", null);
			PlayerProfile.Instance.checkNetwork();
			Assert.Equal(Color.red, Main.m_internetStatus.color);

			common.OnShare();
			common.OnRateItButton();
			common.OnDownloadOtherGameButton();
			Assert.True(Logged("Share: " + GoogleLink));
			Assert.True(Logged("OpenURL: http://play.google.com/store/apps/details?id=com.Lorvanor.BowlingTalents"));
			Assert.True(Logged("OpenURL: https://play.google.com/store/apps/details?id=com.Lorvanor.MyBowlingParadiseGooPlay"));
			Main.OnYesQuitDlg();
			Assert.True(Engine.QuitRequested);

			// Space starts locked, so clicking it leaves the main menu scene active and shows no
			// tick.
			LocationItemSelection space = Game.Location(LocationItemSelection.Constants.SpaceLocation);
			Assert.True(space.lockImage.gameObject.activeSelf);
			space.OnClick();
			Engine.Frame(Game.FrameTime);
			Assert.Equal(App.Constants.MainMenuScene, SceneManager.GetActiveScene().name);
			Assert.False(space.tickMark.gameObject.activeSelf);

			// A notched screen: 40 pixels kept clear at the bottom, 100 at the top.
			Screen.safeArea = new Rect(0, 40, 720, 1140);
			Game.OpenLocation(LocationItemSelection.Constants.BeachLocation);
			Assert.Equal(App.Constants.IslandScene, SceneManager.GetActiveScene().name);
			// Safe-area pixels are scaled by 1200 / 1280. The 100 pixels kept clear at the top put
			// the top bar at -93.75, and the 40 at the bottom give an adjustment of 37.5.
			Assert.Equal(-100f * 1200 / 1280, Game.Find<InGameMenu>().topBar.transform.localPosition.y);
			Assert.Equal(40f * 1200 / 1280, Utils.getBottomAdjustGUI());
			CommonMenu inGame = Game.Find<InGameMenu>().m_commonMenu;
			Assert.True(inGame.m_levelsButton.activeSelf && inGame.m_ballSelectionButton.activeSelf);
			Assert.False(inGame.m_aboutButton.activeSelf);
		}

		[Fact]
		public void SettingsMuteWhatTheyTurnOffAndAreBackAfterARestart()
		{
			Game.Boot();
			Assert.True(SettingManager.Instance.MusicOn() && SettingManager.Instance.SoundFxOn());
			CommonMenu common = Main.m_commonMenu;
			common.OnSettingOpen();
			SettingScript settings = common.m_settings.GetComponent<SettingScript>();
			Assert.True(settings.m_musicButton.value && settings.m_soundFXButton.value);

			// Each switch's value is set before its handler runs. Music off mutes the playlists
			// and stores "false" under Music, and sound effects off mutes the SoundFX bus.
			settings.m_musicButton.value = false;
			settings.OnMusicButton();
			settings.m_soundFXButton.value = false;
			settings.OnSoundFXButton();
			Assert.True(MasterAudio.PlaylistsMuted);
			Assert.True(MasterAudio.IsBusMuted("SoundFX"));
			Assert.Equal("false", PlayerPrefs.GetString("Music"));

			// A finished round ends the first install, which turns both back on at each start.
			PlayerProfile.Instance.updateScore(1, 1, 40);
			Restart();
			Main.m_commonMenu.OnSettingOpen();
			settings = Main.m_commonMenu.m_settings.GetComponent<SettingScript>();
			Assert.False(settings.m_musicButton.value || settings.m_soundFXButton.value);
			Assert.True(MasterAudio.PlaylistsMuted);
		}

		[Fact]
		public void LeaderboardsSignInFirstAndKeepScoresPerLevel()
		{
			Game.Boot();
			MyGameServicesScript services = MyGameServicesScript.Instance;
			Main.m_commonMenu.OnHighScoreOpen();
			HighScoreScript highScore = Main.m_commonMenu.m_highScore.GetComponent<HighScoreScript>();
			// An achievement unlocked before sign-in is dropped. The first leaderboard press signs
			// in without showing the boards; the second shows them.
			services.UnlockAchievement("First Strike");
			Assert.Empty(GameServices.Achievements);

			highScore.OnLeaderboard();
			Assert.True(GameServices.IsInitialized());
			Assert.False(Logged("GameServices: leaderboards"));
			highScore.OnLeaderboard();
			Assert.True(Logged("GameServices: leaderboards"));

			// Reporting 73 for group 2 level 4 makes both the loaded best and the loaded top score
			// 73. A later 80 under the name Harder Level 4 leaves the top score at 73.
			services.ReportScore(2, 4, 73);
			services.LoadLocalUserScore(2, 4);
			Assert.Equal(73, PlayerProfile.Instance.getHighestScore(2, 4));
			services.loadTopPlayerScores();
			Assert.Equal(73, PlayerProfile.Instance.getTopPlayerScore(2, 4));
			services.ReportScore("Harder Level 4", 80);
			services.loadTopPlayerScores();
			Assert.Equal(73, PlayerProfile.Instance.getTopPlayerScore(2, 4));

			services.UnlockAchievement("First Strike");
			Assert.Equal(new[] { "First Strike" }, GameServices.Achievements);
			services.LoadFriends();
			Assert.True(Logged("Couldn't find any friend"));
			services.SignOut();
			Assert.False(GameServices.IsInitialized());
		}

		[Fact]
		public void RemoteSettingsReplaceTheDefaultsAndPickTheStoreLink()
		{
			string file = Path.Combine(Path.GetTempPath(), "bowling-remote-" + Guid.NewGuid() + ".txt");
			// One line separates key and value with a space and the other with an equals sign, and
			// both take effect; a key missing from the file keeps its default.
			File.WriteAllText(file, "GAMEPLAY_BALL_SPEED 25\nAPP_STORE=AppleStore\n");
			Environment.SetEnvironmentVariable("REMOTE_SETTINGS_FILE", file);
			try
			{
				Game.Boot();
				Assert.Equal(25f, ConfigManager.Instance.BallSpeed);
				Assert.Equal(ConfigManager.Constants.Default_INTERSTITIAL_AD_GAME_RATE, ConfigManager.Instance.InterstitialAdGameRate);
				Assert.Equal("itms-apps://itunes.apple.com/app/id0000000000?mt=8", ConfigManager.Instance.getAppURL());
				Assert.True(Logged("After sync"));
			}
			finally
			{
				File.Delete(file);
			}
		}

		[Fact]
		public void AnalyticsNameTheLevelAfterTheSceneAndRecordStoreAndVideoEvents()
		{
			InGameMenu menu = OpenBeach();
			// The event names the level Island_zero_y_3 for level 3 and adds the active scene's
			// build index.
			AnalyticManager.Instance.LevelStart("3");
			Assert.Contains("LevelStart: Island_zero_y_3, " + SceneManager.GetActiveScene().buildIndex, AnalyticsEvent.Sent);

			menu.m_commonMenu.OnStoreOpen();
			Assert.Contains("StoreOpened: Premium", AnalyticsEvent.Sent);
			// The watch-video button is switched on by hand before the click, and one click sends
			// both AdStart and AdComplete.
			menu.m_commonMenu.m_watchVideo.SetActive(true);
			menu.m_commonMenu.m_watchVideo.GetComponent<WatchVideo>().OnVideoClick();
			Assert.Contains("AdStart: True", AnalyticsEvent.Sent);
			Assert.Contains("AdComplete: True", AnalyticsEvent.Sent);

			menu.resultLongPath.GetComponent<ResultLongPathScript>().OnShareButton();
			Assert.True(Logged("Share: " + GoogleLink));
		}
	}
}
