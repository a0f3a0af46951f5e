/*
 * Singleton that decides when an ad is shown and from which network, through EasyMobile's
 * Advertising API. A persisted remove-ads flag, loaded in Start and set through setRemovedAds,
 * stops ad caching and banners; canShowAds filters each request by context and by owned IAP
 * products. Rewarded and interstitial networks are tried in an order chosen by ConfigManager
 * priorities, and the next ad is cached after each show. A rewarded video can unlock a ball style:
 * the caller stores it with setBallStyleVideoWatching first, and the completion handler grants it.
 */
using EasyMobile;
using UnityEngine;

namespace Lorvanor.Bowling
{
	public class AdsManager : SingletonPerfect<AdsManager>
	{

		public static class Constants
		{
			public const string RemoveAds = "RemoveAds";
			public const string ContextBallStyle = "ContextBallStyle";
			public const string ContextShowDuringGame = "ContextShowDuringGame";
			public const string ContextInStore = "ContextInStore";
			public const string ContextInviteFriend = "ContextInviteFriend";

		}
		private ConfigManager m_config;
		/// <summary>
		/// Ball style to grant when the current rewarded video finishes; empty means no reward is
		/// pending. It is cleared on both completion and skip.
		/// </summary>
		private string m_ballStyleVideoWatching; // just denote ball style which watch video ad

		private bool m_removedAds;



		public static AdsManager Instance {
			get { return mInstance as AdsManager; }
			set { mInstance = value; }
		}



		public void setRemovedAds(bool flag){
			m_removedAds = flag;
			saveData ();
		}

		/// <summary>
		/// Stored as the string "true" or "false" under the RemoveAds key; loadData treats a
		/// missing key, or any other string, as not removed.
		/// </summary>
		void saveData(){
			if (m_removedAds) {
				PlayerPrefs.SetString (Constants.RemoveAds, "true");
			} else {
				PlayerPrefs.SetString (Constants.RemoveAds, "false");
			}
		}

		void loadData(){
			if (PlayerPrefs.HasKey (Constants.RemoveAds)) {
				string removed = PlayerPrefs.GetString (Constants.RemoveAds);
				m_removedAds = (removed == "true");
			} else {
				
				m_removedAds = false;
			}
		}




		void Start (){
			m_config = ConfigManager.Instance;

			AdSettings.DefaultAdNetworks androidAdNetworks = new AdSettings.DefaultAdNetworks(BannerAdNetwork.None, InterstitialAdNetwork.None, RewardedAdNetwork.None);
			androidAdNetworks = EM_Settings.Advertising.AndroidDefaultAdNetworks;

			loadData ();
		}


		void OnEnable()
		{
			Advertising.RewardedAdSkipped += OnRewardedAdSkipped;
			Advertising.RewardedAdCompleted += OnRewardedAdCompleted;
			Advertising.InterstitialAdCompleted += OnInterstitialAdCompleted;
		}

		void OnDisable()
		{
			Advertising.RewardedAdSkipped -= OnRewardedAdSkipped;
			Advertising.RewardedAdCompleted -= OnRewardedAdCompleted;
			Advertising.InterstitialAdCompleted -= OnInterstitialAdCompleted;
		}

		private void OnInterstitialAdCompleted(InterstitialAdNetwork arg1, AdLocation arg2)
		{
			PlayerProfile.Instance.shownInterstitialAd ();
		}

		/// <summary>
		/// Grants the pending ball style, passing ConfigManager.ConversionVideoToCoins along, then
		/// clears it so one video yields one reward; the completion is reported to analytics even
		/// when nothing was pending.
		/// </summary>
		private void OnRewardedAdCompleted(RewardedAdNetwork arg1, AdLocation arg2)
		{
			if (!string.IsNullOrEmpty (m_ballStyleVideoWatching)) {
				PlayerProfile.Instance.addBallStyle (m_ballStyleVideoWatching, ConfigManager.Instance.ConversionVideoToCoins);
				m_ballStyleVideoWatching = string.Empty;
			}
			AnalyticManager.Instance.AdComplete (true);

		}

		/// <summary>
		/// Runs the completion handler as if a video had finished, without showing an ad.
		/// </summary>
		public void TestRewardedAdCompleted(){
			OnRewardedAdCompleted (RewardedAdNetwork.None, AdLocation.Default);
		}

		public void setBallStyleVideoWatching(string ballStyle){
			m_ballStyleVideoWatching = ballStyle;
		}

		public string getBallStyleVideoWatching(string ballStyle){
			return m_ballStyleVideoWatching;
		}

		private void OnRewardedAdSkipped(RewardedAdNetwork arg1, AdLocation arg2)
		{
			m_ballStyleVideoWatching = string.Empty;
		}



		public void cacheRewardVideoAd()
		{
			if (m_removedAds)
				return;
			Advertising.LoadRewardedAd (RewardedAdNetwork.UnityAds, AdLocation.Default);
			Advertising.LoadRewardedAd (RewardedAdNetwork.Chartboost, AdLocation.Default);
			Advertising.LoadRewardedAd (RewardedAdNetwork.AdMob, AdLocation.Default);
		}

		/// <summary>
		/// Ball-style ads show only while the Ball Styles product is not owned, in-game ads only
		/// while Remove Ads is not owned, and store and invite-friend ads always; any other
		/// context, including null, is refused.
		/// </summary>
		bool canShowAds(string context){
			if (context == Constants.ContextBallStyle) {
				if (!MyIAPScript.Instance.hasOwned ("Ball Styles"))
					return true;
			} else if (context == Constants.ContextShowDuringGame) {
				if (!MyIAPScript.Instance.hasOwned ("Remove Ads"))
					return true;
			} else if (context == Constants.ContextInStore) {
				return true;
			} else if (context == Constants.ContextInviteFriend) {
				return true;
			}
			return false;
		}
		public void showRewardVideoAd(string context)
		{
			if (!canShowAds (context)) {
				
				return;
			}
			// A lower priority value is tried first. With Unity 1 and Chartboost 2 the order is
			// Unity, Chartboost, AdMob; on a tie, or when Unity's value is higher, it is
			// Chartboost, Unity, AdMob. If none is ready nothing shows, but caching still runs.
			if (ConfigManager.Instance.UnityRewardVideoPriority < ConfigManager.Instance.ChartBoostRewardVideoPriority) {
				if (Advertising.IsRewardedAdReady (RewardedAdNetwork.UnityAds, AdLocation.Default)) {
					Advertising.ShowRewardedAd (RewardedAdNetwork.UnityAds, AdLocation.Default);
				} else if (Advertising.IsRewardedAdReady (RewardedAdNetwork.Chartboost, AdLocation.Default)) {
					Advertising.ShowRewardedAd (RewardedAdNetwork.Chartboost, AdLocation.Default);
				} else if (Advertising.IsRewardedAdReady (RewardedAdNetwork.AdMob, AdLocation.Default)) {
					Advertising.ShowRewardedAd (RewardedAdNetwork.AdMob, AdLocation.Default);
				}
			} else {
				if (Advertising.IsRewardedAdReady (RewardedAdNetwork.Chartboost, AdLocation.Default)) {
					Advertising.ShowRewardedAd (RewardedAdNetwork.Chartboost, AdLocation.Default);
				} else if (Advertising.IsRewardedAdReady (RewardedAdNetwork.UnityAds, AdLocation.Default)) {
					Advertising.ShowRewardedAd (RewardedAdNetwork.UnityAds, AdLocation.Default);
				} else if (Advertising.IsRewardedAdReady (RewardedAdNetwork.AdMob, AdLocation.Default)) {
					Advertising.ShowRewardedAd (RewardedAdNetwork.AdMob, AdLocation.Default);
				}
			}

			cacheRewardVideoAd ();
		}

		public void cacheInititialAd(){
			if (m_removedAds)
				return;
			Advertising.LoadInterstitialAd (InterstitialAdNetwork.AdMob, AdLocation.Default);
			Advertising.LoadInterstitialAd (InterstitialAdNetwork.UnityAds, AdLocation.Default);
		}
		public void showInititialAd(string context)
		{
			if (!canShowAds (context)) {
				return;
			}
			// When PlayerProfile reports that an interstitial is not due yet, the call only
			// refreshes the cache.
			if (!PlayerProfile.Instance.canShowInstititialAd ()) {
				cacheInititialAd ();
				return;
			}
			// The lower priority value wins; the fallback network is shown without its own
			// readiness check.
			if (ConfigManager.Instance.AdmobInterstitialPriority < ConfigManager.Instance.UnityInterstitialPriority) {
				if (Advertising.IsInterstitialAdReady (InterstitialAdNetwork.AdMob, AdLocation.Default)) {
					Advertising.ShowInterstitialAd (InterstitialAdNetwork.AdMob, AdLocation.Default);
				} else {
					Advertising.ShowInterstitialAd (InterstitialAdNetwork.UnityAds, AdLocation.Default);
				}
			} else {

				if (Advertising.IsInterstitialAdReady (InterstitialAdNetwork.UnityAds, AdLocation.Default)) {
					Advertising.ShowInterstitialAd (InterstitialAdNetwork.UnityAds, AdLocation.Default);
				} else {
					Advertising.ShowInterstitialAd (InterstitialAdNetwork.AdMob, AdLocation.Default);
				}
			}
			cacheInititialAd ();

		}

		public void showBannerAdTop()
		{

			if (m_removedAds)
				return;
			
			Advertising.ShowBannerAd (BannerAdPosition.Top);
		}

		public void showBannerAdBottom()
		{
			if (m_removedAds)
				return;
			Advertising.ShowBannerAd (BannerAdPosition.Bottom);
		}

		/// <summary>
		/// Hiding does not check the remove-ads flag, so a banner can always be taken down.
		/// </summary>
		public void hideBannerAd()
		{
			
			Advertising.HideBannerAd ();
		}

		public void RemoveAds() 
		{
			Advertising.RemoveAds ();
		}

		public void ResetRemoveAds()
		{
			Advertising.ResetRemoveAds ();
		}

	}
}
