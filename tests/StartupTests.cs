/*
 * Checks game startup, where Boot must leave exactly one of each manager, drop the StartupScript
 * object, load and log config values, open the main menu and have a rewarded ad ready. Another
 * test builds a scene with two ConfigManagers and checks that both are destroyed and that
 * ConfigManager.Instance makes one fresh object. The last test checks that the language follows
 * the system language, with English for any other.
 */
using System;
using Lorvanor.Bowling.Host;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

namespace Lorvanor.Bowling.Tests
{
	public class StartupTests : EngineTest
	{
		[Fact]
		public void StartupMakesEachManagerOnceKeepsThemAndLoadsTheMainMenu()
		{
			Game.Boot();

			Type[] managers = { typeof(SettingManager), typeof(AnalyticManager), typeof(PlayerProfile), typeof(ConfigManager),
				typeof(AdsManager), typeof(MyIAPScript), typeof(MyGameServicesScript) };
			foreach (Type manager in managers)
				Assert.Single(UnityEngine.Object.FindObjectsOfType(manager));
			Assert.Null(Game.Find<StartupScript>());
			Assert.Equal(3, ConfigManager.Instance.InterstitialAdGameRate);
			Assert.Equal(20f, ConfigManager.Instance.BallSpeed);
			Assert.True(Logged("InterstitialAdGameRate = 3") && Logged("BallSpeed = 20"));
			Assert.Equal(App.Constants.MainMenuScene, SceneManager.GetActiveScene().name);
			Assert.True(EasyMobile.Advertising.IsRewardedAdReady(EasyMobile.RewardedAdNetwork.UnityAds, EasyMobile.AdLocation.Default));
		}

		[Fact]
		public void TwoInstancesOfAManagerAreBothReplacedByOneFreshInstance()
		{
			GameObject first = null, second = null;
			// Both copies exist before Instance is read; one frame later only the getter's own
			// object, named after its type, remains, and an error is logged.
			Engine.RegisterScene("Twins", () =>
			{
				first = new GameObject("First", typeof(ConfigManager));
				second = new GameObject("Second", typeof(ConfigManager));
			});
			Engine.Start("Twins");

			ConfigManager instance = ConfigManager.Instance;
			Engine.Frame(Game.FrameTime);

			Assert.False(first);
			Assert.False(second);
			Assert.True(instance);
			Assert.Equal("ConfigManager", instance.name);
			Assert.Single(UnityEngine.Object.FindObjectsOfType(typeof(ConfigManager)));
			Assert.True(Logged("Error: You have more than one ConfigManager in the scene"));
		}

		[Fact]
		public void LanguageFollowsTheSystemLanguageWithEnglishForTheRest()
		{
			Engine.Language = SystemLanguage.German;
			Assert.True(AppManager.Instance);
			Assert.Equal("German", Localization.language);

			// Reset clears the engine so AppManager.Instance is made again and reads the new
			// system language; Thai falls back to English.
			Engine.Reset();
			Engine.Language = SystemLanguage.Thai;
			Assert.True(AppManager.Instance);
			Assert.Equal("English", Localization.language);
		}
	}
}
