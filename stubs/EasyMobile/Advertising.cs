// Stand-in for Easy Mobile's Advertising, plain: no ad service is reached. Loading an ad makes it
// ready on that network; showing a ready one uses it up and prints it: a rewarded video raises
// RewardedAdCompleted (or RewardedAdSkipped when a test asked for a skip), an interstitial
// raises InterstitialAdCompleted. Banners are shown and hidden. After RemoveAds nothing shows.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace EasyMobile
{
	public static class Advertising
	{
		public static event Action<RewardedAdNetwork, AdLocation> RewardedAdSkipped;
		public static event Action<RewardedAdNetwork, AdLocation> RewardedAdCompleted;
		public static event Action<InterstitialAdNetwork, AdLocation> InterstitialAdCompleted;

		static readonly HashSet<RewardedAdNetwork> s_rewardedReady = new HashSet<RewardedAdNetwork>();
		static readonly HashSet<InterstitialAdNetwork> s_interstitialReady = new HashSet<InterstitialAdNetwork>();
		static bool s_removed;

		/// <summary>Every ad shown, as "Rewarded UnityAds", "Interstitial AdMob" or "Banner Bottom".</summary>
		public static readonly List<string> Shown = new List<string>();

		/// <summary>The banner on screen, or null.</summary>
		public static BannerAdPosition? Banner { get; private set; }

		/// <summary>Set by a test: the next rewarded video is skipped.</summary>
		internal static bool SkipNextRewardedAd;

		internal static void Reset()
		{
			RewardedAdSkipped = null;
			RewardedAdCompleted = null;
			InterstitialAdCompleted = null;
			s_rewardedReady.Clear();
			s_interstitialReady.Clear();
			s_removed = false;
			Shown.Clear();
			Banner = null;
			SkipNextRewardedAd = false;
		}

		static void Show(string what)
		{
			Shown.Add(what);
			Engine.Print("Ad shown: " + what);
		}

		public static void LoadRewardedAd(RewardedAdNetwork network, AdLocation location)
		{
			s_rewardedReady.Add(network);
		}

		public static bool IsRewardedAdReady(RewardedAdNetwork network, AdLocation location)
		{
			return !s_removed && s_rewardedReady.Contains(network);
		}

		public static void ShowRewardedAd(RewardedAdNetwork network, AdLocation location)
		{
			if (!IsRewardedAdReady(network, location))
				return;
			s_rewardedReady.Remove(network);
			Show("Rewarded " + network);
			if (SkipNextRewardedAd)
			{
				SkipNextRewardedAd = false;
				if (RewardedAdSkipped != null)
					RewardedAdSkipped(network, location);
			}
			else if (RewardedAdCompleted != null)
			{
				RewardedAdCompleted(network, location);
			}
		}

		public static void LoadInterstitialAd(InterstitialAdNetwork network, AdLocation location)
		{
			s_interstitialReady.Add(network);
		}

		public static bool IsInterstitialAdReady(InterstitialAdNetwork network, AdLocation location)
		{
			return !s_removed && s_interstitialReady.Contains(network);
		}

		public static void ShowInterstitialAd(InterstitialAdNetwork network, AdLocation location)
		{
			if (!IsInterstitialAdReady(network, location))
				return;
			s_interstitialReady.Remove(network);
			Show("Interstitial " + network);
			if (InterstitialAdCompleted != null)
				InterstitialAdCompleted(network, location);
		}

		public static void ShowBannerAd(BannerAdPosition position)
		{
			if (s_removed || Banner == position)
				return;
			Banner = position;
			Show("Banner " + position);
		}

		public static void HideBannerAd()
		{
			Banner = null;
		}

		public static void RemoveAds()
		{
			s_removed = true;
			Banner = null;
		}

		public static void ResetRemoveAds()
		{
			s_removed = false;
		}
	}
}
