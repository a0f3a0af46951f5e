/*
 * Holds the game's tunable settings (ad rate and ad priorities, currency conversions, reward
 * thresholds, camera, ball and audio values) on a singleton whose properties other code reads.
 * Start fills every setting from the nested Constants defaults and then subscribes
 * HandleRemoteUpdate to Unity's RemoteSettings.Updated event. Each update re-reads a fixed list of
 * remote keys, falling back to the same defaults, and copies the store name into the private field
 * that getAppURL uses to pick a store link. The setters are private, so only Start and
 * HandleRemoteUpdate change these values, and printOut dumps them to the log while test mode is
 * on.
 */
using UnityEngine;

namespace Lorvanor.Bowling {
	public class ConfigManager : SingletonPerfect<ConfigManager>
	{
		public class Constants
		{
			public const int Default_CONVERSION_VIDEO_TO_COINS = 3;
			public const int Default_CONVERSION_COIN_TO_BALLS = 1;
			/// <summary>
			/// Defaults that Start sets and that stand in for a remote key that is absent.
			/// </summary>
			public const int Default_CONVERSION_DOLLAR_TO_COINS = 50;

			public const int Default_ADS_CHARTBOOST_REWARD_VIDEO_PRIORITY = 2;
			public const int Default_ADS_UNITY_REWARD_VIDEO_PRIORITY = 1;
			public const int Default_ADS_ADMOB_REWARD_VIDEO_PRIORITY = 3;

			public const int ADS_NOT_SHOW_PRIORITY = 99;

			public const int Default_INTERSTITIAL_AD_GAME_RATE = 3;


			public const int Default_ADS_CHARTBOOST_INTERSTITIAL_PRIORITY = 2;
			public const int Default_ADS_UNITY_INTERSTITIAL_PRIORITY = 1;
			public const int Default_ADS_ADMOB_INTERSTITIAL_PRIORITY = 3;

			public const int Default_MIN_NUMBER_LEVEL_PLAYED_TO_SHOW_HELP = 2;

			public const bool Default_APP_TEST_MODE = true;
			public const float Default_GAMEPLAY_CAMERA_DISTANCE = 8f;
			public const float Default_GAMEPLAY_BALL_SPEED = 20f;
			public const float Default_GAMEPLAY_MUSIC_VOLUME = 0.4f;
			public const float Default_GAMEPLAY_SOUNDFX_VOLUME = 1f;
			public const int Default_GAMEPLAY_REWARD_THRESHOLD_EASY = 100;
			public const int Default_GAMEPLAY_REWARD_THRESHOLD_MEDIUM = 96;
			public const int Default_GAMEPLAY_REWARD_THRESHOLD_HARD = 92;
			public const int Default_GAMEPLAY_REWARD_THRESHOLD_VERY_HARD = 90;
			public const int Default_GAMEPLAY_REWARD_THRESHOLD_EXTREEMLY_HARD = 87;
			public const int Default_GAMEPLAY_REWARD_PASS_LEVEL_THRESHOLD = 3;

			/// <summary>
			/// AllStore matches none of the APP_STORE_ names below, so when the remote APP_STORE
			/// key is absent getAppURL matches no branch and uses its final return.
			/// </summary>
			public const string Default_APP_STORE = "AllStore";

			/// <summary>
			/// getAppURL compares against these exact strings, and any other remote spelling falls
			/// through to its final return.
			/// </summary>
			public const string APP_STORE_APPLE = "AppleStore";
			public const string APP_STORE_GOOGLE = "GoogleStore";
			public const string APP_STORE_AMAZON = "AmazonStore";
			public const string APP_STORE_OTHERS = "OthersStore";
		}


		/// <summary>
		/// The base singleton's mInstance, cast to this type.
		/// </summary>
		public static ConfigManager Instance
		{
			get { return (ConfigManager)mInstance;  }
			// Assigning here replaces the shared object that every later Instance read returns.
			set { mInstance = value;  }
		}

		// Ad Config
		public int InterstitialAdGameRate{ get; private set; }

		// Conversions
		public int ConversionVideoToCoins {get; private set; }
		public int ConversionCoinToBalls{ get; private set; }
		public int ConversionDollarToCoins{ get; private set; }

		// Reward Video Priority
		public int ChartBoostRewardVideoPriority {get; private set; }
		public int UnityRewardVideoPriority {get; private set; }
		public int AdmobRewardVideoPriority {get; private set; }

		// Interstitial Priority
		public int ChartBoostInterstitialPriority {get; private set; }
		public int UnityInterstitialPriority {get; private set; }
		public int AdmobInterstitialPriority {get; private set; }

		// Game Config Parameters
		public bool IsAppTestMode {get; private set;}
		public float CameraDistance{ get; private set; }
		public float BallSpeed { get; private set; }
		public float MusicVOLUME { get; private set; }
		public float SoundFXVolume { get; private set; }
		public string AppStore { get; private set; }
		/// <summary>
		/// Kept apart from AppStore: Start sets this to the Google name while AppStore starts as
		/// AllStore, and only HandleRemoteUpdate makes the two equal.
		/// </summary>
		string m_appStore;

		public int RewardThresholdEasy { get; private set; }
		public int RewardThresholdMedium{ get; private set; }
		public int RewardThresholdHard { get; private set;}
		public int RewardThresholdVeryHard{ get; private set; }
		public int RewardThresholdExtreemlyHard{ get; private set; }

		/// <summary>
		/// Static, unlike the other thresholds, so it can be read without Instance, but only the
		/// live instance's Start and HandleRemoteUpdate write it.
		/// </summary>
		public static int RewardPassLevelThreshold { get; private set; }

		/// <summary>
		/// Set only in Start, because HandleRemoteUpdate reads no key for it.
		/// </summary>
		public static int MinNumberLevelPlayedToShowHelp { get; private set; }


		/// <summary>
		/// All nine flags start true in Start, and HandleRemoteUpdate never changes them.
		/// </summary>
		public bool LevelStartOn {get; private set; }
		public bool TutorialStartOn {get; private set; }
		public bool SocialShareOn {get; private set; }
		public bool SocialAcceptOn {get; private set; }
		public bool StoreOpenOn {get; private set; }
		public bool StoreItemClickOn {get; private set; }
		public bool AdStartOn {get; private set; }
		public bool AdCompleteOn {get; private set; }
		public bool AdSkipOn {get; private set; }

		/// <summary>
		/// Start seeds every setting with its Default_ value so readers get usable numbers before
		/// any remote update arrives.
		/// </summary>
		void Start() {
			// getAppURL reads this field; a remote update replaces it with the APP_STORE value.
			m_appStore = Constants.APP_STORE_GOOGLE;

			MinNumberLevelPlayedToShowHelp = Constants.Default_MIN_NUMBER_LEVEL_PLAYED_TO_SHOW_HELP;

			InterstitialAdGameRate = Constants.Default_INTERSTITIAL_AD_GAME_RATE;

			ConversionVideoToCoins = Constants.Default_CONVERSION_VIDEO_TO_COINS;
			ConversionCoinToBalls = Constants.Default_CONVERSION_COIN_TO_BALLS;
			ConversionDollarToCoins = Constants.Default_CONVERSION_DOLLAR_TO_COINS;

			ChartBoostRewardVideoPriority = Constants.Default_ADS_CHARTBOOST_REWARD_VIDEO_PRIORITY;
			UnityRewardVideoPriority = Constants.Default_ADS_UNITY_REWARD_VIDEO_PRIORITY;
			AdmobRewardVideoPriority = Constants.Default_ADS_ADMOB_REWARD_VIDEO_PRIORITY;

			ChartBoostInterstitialPriority = Constants.Default_ADS_CHARTBOOST_INTERSTITIAL_PRIORITY;
			UnityInterstitialPriority = Constants.Default_ADS_UNITY_INTERSTITIAL_PRIORITY;
			AdmobInterstitialPriority = Constants.Default_ADS_ADMOB_INTERSTITIAL_PRIORITY;

			IsAppTestMode = Constants.Default_APP_TEST_MODE;
			CameraDistance = Constants.Default_GAMEPLAY_CAMERA_DISTANCE;
			BallSpeed = Constants.Default_GAMEPLAY_BALL_SPEED;
			MusicVOLUME = Constants.Default_GAMEPLAY_MUSIC_VOLUME;
			SoundFXVolume = Constants.Default_GAMEPLAY_SOUNDFX_VOLUME;
			AppStore = Constants.Default_APP_STORE;

			RewardThresholdEasy = Constants.Default_GAMEPLAY_REWARD_THRESHOLD_EASY;
			RewardThresholdMedium = Constants.Default_GAMEPLAY_REWARD_THRESHOLD_MEDIUM;
			RewardThresholdHard = Constants.Default_GAMEPLAY_REWARD_THRESHOLD_HARD;
			RewardThresholdVeryHard = Constants.Default_GAMEPLAY_REWARD_THRESHOLD_VERY_HARD;
			RewardThresholdExtreemlyHard = Constants.Default_GAMEPLAY_REWARD_THRESHOLD_EXTREEMLY_HARD;
			RewardPassLevelThreshold = Constants.Default_GAMEPLAY_REWARD_PASS_LEVEL_THRESHOLD;

			LevelStartOn = true;
			TutorialStartOn = true;
			SocialShareOn = true;
			SocialAcceptOn = true;
			StoreOpenOn = true;
			StoreItemClickOn = true;
			AdStartOn = true;
			AdCompleteOn = true;
			AdSkipOn = true;

			// The handler is attached only after all defaults are set, so an update can never be
			// overwritten by the defaults above.
			RemoteSettings.Updated += new RemoteSettings.UpdatedEventHandler (HandleRemoteUpdate);

			// IsAppTestMode was just set to its default of true, so this before-sync dump is
			// always printed.
			Debug.Log ("Before sync");
			printOut ();
		}

		/// <summary>
		/// Writes the numeric settings and IsAppTestMode to the log, but returns at once when test
		/// mode is off, so a remote APP_TEST_MODE of false hides the after-sync dump while the
		/// "After sync" line itself still prints. AppStore and the nine flags are not included.
		/// </summary>
		void printOut() {
			if (!IsAppTestMode) {
				return;
			}
			Debug.Log ("IsAppTestMode = " + IsAppTestMode);
			Debug.Log ("InterstitialAdGameRate = " + InterstitialAdGameRate);

			Debug.Log ("ConversionVideoToCoins = " + ConversionVideoToCoins);
			Debug.Log ("ConversionCoinToBalls = " + ConversionCoinToBalls);
			Debug.Log ("ConversionDollarToCoins = " + ConversionDollarToCoins);

			Debug.Log ("ChartBoostRewardVideoPriority = " + ChartBoostRewardVideoPriority);
			Debug.Log ("UnityRewardVideoPriority = " + UnityRewardVideoPriority);
			Debug.Log ("AdmobRewardVideoPriority = " + AdmobRewardVideoPriority);

			Debug.Log ("ChartBoostInterstitialPriority = " + ChartBoostInterstitialPriority);
			Debug.Log ("UnityInterstitialPriority = " + UnityInterstitialPriority);
			Debug.Log ("AdmobInterstitialPriority = " + AdmobInterstitialPriority);

			Debug.Log ("IsAppTestMode = " + IsAppTestMode);
			Debug.Log ("RewardThresholdEasy = " + RewardThresholdEasy);
			Debug.Log ("RewardThresholdMedium = " + RewardThresholdMedium);
			Debug.Log ("RewardThresholdHard = " + RewardThresholdHard);
			Debug.Log ("RewardThresholdVeryHard = " + RewardThresholdVeryHard);
			Debug.Log ("RewardThresholdExtreemlyHard = " + RewardThresholdExtreemlyHard);

			Debug.Log ("CameraDistance = " + CameraDistance);
			Debug.Log ("BallSpeed = " + BallSpeed);
			Debug.Log ("MusicVOLUME = " + MusicVOLUME);
			Debug.Log ("SoundFXVolume = " + SoundFXVolume);
		}
		/// <summary>
		/// Compares m_appStore by string value against the store names. Before any update it holds
		/// the Google name, so the first branch wins. Example: an update without APP_STORE sets it
		/// to AllStore, no branch matches, and the final return gives the same link as the Google
		/// branch.
		/// </summary>
		public string getAppURL() {
			if (m_appStore == Constants.APP_STORE_GOOGLE) {
				return "http://play.google.com/store/apps/details?id=com.example.sampleapp";
			} else if (m_appStore == Constants.APP_STORE_APPLE) {
				return "itms-apps://itunes.apple.com/app/id0000000000?mt=8";
			} else if (m_appStore == Constants.APP_STORE_AMAZON) {
				return "MYTODO";
			}
			return "http://play.google.com/store/apps/details?id=com.example.sampleapp";
		}
		/// <summary>
		/// Each getter's fallback is the matching default, not the current value, so a key missing
		/// from an update resets that property to its default. Example: if one update set
		/// GAMEPLAY_BALL_SPEED to 25 and a later update lacks that key, BallSpeed goes back to 20.
		/// </summary>
		void HandleRemoteUpdate() {
			InterstitialAdGameRate = RemoteSettings.GetInt ("INTERSTITIAL_AD_GAME_RATE", Constants.Default_INTERSTITIAL_AD_GAME_RATE);

			ConversionVideoToCoins = RemoteSettings.GetInt ("CONVERSION_VIDEO_TO_COINS", Constants.Default_CONVERSION_VIDEO_TO_COINS);
			ConversionCoinToBalls = RemoteSettings.GetInt ("CONVERSION_COIN_TO_BALLS", Constants.Default_CONVERSION_COIN_TO_BALLS);
			ConversionDollarToCoins = RemoteSettings.GetInt ("CONVERSION_DOLLAR_TO_COINS", Constants.Default_CONVERSION_DOLLAR_TO_COINS);

			ChartBoostRewardVideoPriority = RemoteSettings.GetInt ("ADS_CHARTBOOST_REWARD_VIDEO_PRIORITY", Constants.Default_ADS_CHARTBOOST_REWARD_VIDEO_PRIORITY);
			UnityRewardVideoPriority = RemoteSettings.GetInt ("ADS_UNITY_REWARD_VIDEO_PRIORITY", Constants.Default_ADS_UNITY_REWARD_VIDEO_PRIORITY);
			AdmobRewardVideoPriority = RemoteSettings.GetInt ("ADS_ADMOB_REWARD_VIDEO_PRIORITY", Constants.Default_ADS_ADMOB_REWARD_VIDEO_PRIORITY);

			ChartBoostInterstitialPriority = RemoteSettings.GetInt ("ADS_CHARTBOOST_INTERSTITIAL_PRIORITY", Constants.Default_ADS_CHARTBOOST_INTERSTITIAL_PRIORITY);
			UnityInterstitialPriority = RemoteSettings.GetInt ("ADS_UNITY_INTERSTITIAL_PRIORITY", Constants.Default_ADS_UNITY_INTERSTITIAL_PRIORITY);
			AdmobInterstitialPriority = RemoteSettings.GetInt ("ADS_ADMOB_INTERSTITIAL_PRIORITY", Constants.Default_ADS_ADMOB_INTERSTITIAL_PRIORITY);

			// Updated before printOut runs below, so the remote value decides whether the
			// after-sync values are logged.
			IsAppTestMode = RemoteSettings.GetBool ("APP_TEST_MODE",Constants.Default_APP_TEST_MODE);
			CameraDistance = RemoteSettings.GetFloat ("GAMEPLAY_CAMERA_DISTANCE",Constants.Default_GAMEPLAY_CAMERA_DISTANCE);
			BallSpeed = RemoteSettings.GetFloat ("GAMEPLAY_BALL_SPEED",Constants.Default_GAMEPLAY_BALL_SPEED);
			MusicVOLUME = RemoteSettings.GetFloat ("GAMEPLAY_MUSIC_VOLUME",Constants.Default_GAMEPLAY_MUSIC_VOLUME);
			SoundFXVolume = RemoteSettings.GetFloat ("GAMEPLAY_SOUNDFX_VOLUME",Constants.Default_GAMEPLAY_SOUNDFX_VOLUME);

			RewardThresholdEasy = RemoteSettings.GetInt ("GAMEPLAY_REWARD_THRESHOLD_EASY",Constants.Default_GAMEPLAY_REWARD_THRESHOLD_EASY);
			RewardThresholdMedium = RemoteSettings.GetInt("GAMEPLAY_REWARD_THRESHOLD_MEDIUM",Constants.Default_GAMEPLAY_REWARD_THRESHOLD_MEDIUM);
			RewardThresholdHard = RemoteSettings.GetInt ("GAMEPLAY_REWARD_THRESHOLD_HARD",Constants.Default_GAMEPLAY_REWARD_THRESHOLD_HARD);
			RewardThresholdVeryHard = RemoteSettings.GetInt("GAMEPLAY_REWARD_THRESHOLD_VERY_HARD",Constants.Default_GAMEPLAY_REWARD_THRESHOLD_VERY_HARD);
			RewardThresholdExtreemlyHard = RemoteSettings.GetInt ("GAMEPLAY_REWARD_THRESHOLD_EXTREEMLY_HARD",Constants.Default_GAMEPLAY_REWARD_THRESHOLD_EXTREEMLY_HARD);
			RewardPassLevelThreshold = RemoteSettings.GetInt("GAMEPLAY_REWARD_PASS_LEVEL_THRESHOLD",Constants.Default_GAMEPLAY_REWARD_PASS_LEVEL_THRESHOLD);

			AppStore = RemoteSettings.GetString ("APP_STORE", Constants.Default_APP_STORE);
			// Copying the value here makes getAppURL follow the remote store choice from now on.
			m_appStore = AppStore;

			Debug.Log ("After sync");
			printOut ();
		}

	}
}
