/*
 * Exercises the ball-style store, purchases and ads through the simulated EasyMobile layer. A
 * local Endpoint set as ONLINE_CHECK_URL makes the online check pass; without it, tapping a locked
 * style shows the network error instead of the video offer. Style uses won by a rewarded video are
 * spent one per completed game, and the selection falls back to style 0 when they run out.
 * Purchases are marked with MarkBoughtForTest and kept in PlayerPrefs across Restart. Owning
 * Remove Ads stops banners and interstitials.
 */
using System;
using System.Linq;
using EasyMobile;
using Lorvanor.Bowling.Host;
using UnityEngine;
using Xunit;

namespace Lorvanor.Bowling.Tests
{
	public class StoreTests : EngineTest
	{
		static BallSelection[] Rows(InGameMenu menu)
		{
			return menu.m_commonMenu.m_ballSelectionViewUI.GetComponentsInChildren<BallSelection>();
		}

		static bool Ticked(BallSelection row) { return row.m_tickMark.activeSelf; }

		[Fact]
		public void ALockedStyleIsWonByAVideoThenUsedUpByRounds()
		{
			// The endpoint is disposed at the end of the block, so only the steps inside it see
			// the network as up.
			using (Endpoint network = new Endpoint())
			{
				Environment.SetEnvironmentVariable("ONLINE_CHECK_URL", network.Url);
				InGameMenu menu = OpenBeach();
				CommonMenu common = menu.m_commonMenu;
				common.OnBallSelectionOpen();
				BallSelection[] rows = Rows(menu);
				BallSelection row = rows[1];
				string style = App.Constants.BallStyles[1];
				Assert.True(row.m_lock.activeSelf);

				row.OnClick();
				Assert.True(common.m_watchVideo.activeSelf);
				common.m_watchVideo.GetComponent<WatchVideo>().OnVideoClick();

				// The video grants 3 uses; the row shows "X 3" and unlocks, and a tap ticks it and
				// puts the style's material and mesh on the ball.
				Assert.Equal(3, PlayerProfile.Instance.getBallStyleNum(style));
				Assert.Equal("X 3", row.m_availableNumber.text);
				Assert.False(row.m_lock.activeSelf);
				row.OnClick();
				Assert.True(Ticked(row));
				Transform ball = Game.Find<BowlingPlayer>().m_ball;
				Assert.Equal(style, ball.GetComponent<Renderer>().sharedMaterial.name);
				Assert.Equal(style, ball.GetComponent<MeshFilter>().sharedMesh.name);
				common.OnBallSelectionClose();

				Game.Swipe(Game.BallOnScreen, Game.BallOnScreen + new Vector2(0, 300), 0.2f);
				Assert.True(Game.PlayToResult(60f));
				// One finished round takes the count from 3 to 2, and two more completed games
				// take it to 0, which relocks the row and ticks row 0 again.
				Assert.Equal(2, PlayerProfile.Instance.getBallStyleNum(style));
				Assert.Equal("X 2", row.m_availableNumber.text);

				PlayerProfile.Instance.gameCompleted();
				PlayerProfile.Instance.gameCompleted();
				Assert.Equal(0, PlayerProfile.Instance.getBallStyleNum(style));
				Assert.True(Ticked(rows[0]));
				Assert.False(Ticked(row));
				Assert.True(row.m_lock.activeSelf);
			}
		}

		[Fact]
		public void SkippedVideosOfflineTapsStyleZeroAndSecondTapsFollowTheRules()
		{
			InGameMenu menu = OpenBeach();
			CommonMenu common = menu.m_commonMenu;
			common.OnBallSelectionOpen();
			BallSelection[] rows = Rows(menu);
			rows[1].OnClick();
			// With no endpoint set, the tap shows the network error and no video offer.
			Assert.True(common.m_networkError.activeSelf);
			Assert.False(common.m_watchVideo.activeSelf);
			common.OnNetworkErrorClose();

			using (Endpoint network = new Endpoint())
			{
				Environment.SetEnvironmentVariable("ONLINE_CHECK_URL", network.Url);
				// checkNetwork is called again after the URL is set, so the earlier offline result
				// is replaced.
				PlayerProfile.Instance.checkNetwork();
				// A skipped rewarded ad grants nothing, so the count stays 0 and the row stays
				// locked.
				Advertising.SkipNextRewardedAd = true;
				rows[1].OnClick();
				common.m_watchVideo.GetComponent<WatchVideo>().OnVideoClick();
				Assert.Equal(0, PlayerProfile.Instance.getBallStyleNum(App.Constants.BallStyles[1]));
				Assert.True(rows[1].m_lock.activeSelf);

				Assert.False(rows[0].m_lock.activeSelf);
				// Granting uses unlocks row 2; a first tap ticks it and a second tap unticks it.
				PlayerProfile.Instance.addBallStyle(App.Constants.BallStyles[2], 3);
				rows[2].OnClick();
				Assert.True(Ticked(rows[2]));
				rows[2].OnClick();
				Assert.False(Ticked(rows[2]));
			}
		}

		[Fact]
		public void TheStoreShowsPricesAnswersUnpaidAndKeepsWhatATestBought()
		{
			InGameMenu menu = OpenBeach();
			StoreScript store = menu.m_commonMenu.m_store.GetComponent<StoreScript>();
			Assert.Equal("$1.99", store.m_itemBuyRemoveAds.GetComponent<PriceScript>().label.text);
			Assert.Equal("$2.99", store.m_itemBuyAllBallStyle.GetComponent<PriceScript>().label.text);
			Assert.Equal("$0.99", store.m_itemBuySpaceLocation.GetComponent<PriceScript>().label.text);

			menu.m_commonMenu.OnStoreOpen();
			// Opening the store sends an analytics event and shows a bottom banner; the free-ball
			// and invite buttons each show one rewarded ad.
			Assert.Contains("StoreOpened: Premium", UnityEngine.Analytics.AnalyticsEvent.Sent);
			Assert.Equal(BannerAdPosition.Bottom, Advertising.Banner);
			store.OnFreeBall();
			store.OnInviteFriend();
			Assert.Equal(2, Advertising.Shown.Count(s => s.StartsWith("Rewarded")));

			// An unpaid purchase gives a failure alert and leaves the item for sale; the restore
			// alert comes only after time passes, within 2.5 seconds.
			store.OnRemoveAds();
			Assert.StartsWith("Purchased Failed", NativeUI.Alerts.Last());
			Assert.False(MyIAPScript.Instance.hasOwned("Remove Ads"));
			Assert.True(store.m_itemBuyRemoveAds.activeSelf);
			store.OnRestorePurchase();
			Assert.DoesNotContain(NativeUI.Alerts, a => a.StartsWith("Restore Completed"));
			Engine.Run(2.5f, Game.FrameTime);
			Assert.StartsWith("Restore Completed", NativeUI.Alerts.Last());
			// Closing the store removes the banner.
			menu.m_commonMenu.OnStoreClose();
			Assert.Null(Advertising.Banner);

			InAppPurchasing.MarkBoughtForTest("Remove Ads");
			Assert.False(store.m_itemBuyRemoveAds.activeSelf);
			Assert.StartsWith("Purchased Completed", NativeUI.Alerts.Last());

			// After Restart, ownership is read back from PlayerPrefs, where the key Remove Ads
			// holds "true".
			Restart();
			Assert.Equal("true", PlayerPrefs.GetString("Remove Ads"));
			Assert.True(MyIAPScript.Instance.hasOwned("Remove Ads"));
			Assert.True(Game.Location(LocationItemSelection.Constants.SpaceLocation).lockImage.gameObject.activeSelf);
			InAppPurchasing.MarkBoughtForTest("Space Location");
			Assert.False(Game.Location(LocationItemSelection.Constants.SpaceLocation).lockImage.gameObject.activeSelf);

			// With ads removed, a top banner and an interstitial after four completed games both
			// show nothing.
			int shown = Advertising.Shown.Count;
			AdsManager.Instance.showBannerAdTop();
			for (int i = 0; i < 4; i++)
				PlayerProfile.Instance.gameCompleted();
			AdsManager.Instance.showInititialAd(AdsManager.Constants.ContextShowDuringGame);
			Assert.Equal(shown, Advertising.Shown.Count);
			Assert.Null(Advertising.Banner);
		}

		[Fact]
		public void InterstitialsWaitForTheThirdRoundAndVideosFollowPriorityAndContext()
		{
			InGameMenu menu = OpenBeach();
			ResultLongPathScript result = menu.resultLongPath.GetComponent<ResultLongPathScript>();
			// Each round is played to the result and replayed; only the third replay shows an
			// interstitial, and afterwards canShowInstititialAd is false.
			for (int round = 1; round <= 3; round++)
			{
				Game.ReadyToThrow();
				Game.Swipe(Game.BallOnScreen, Game.BallOnScreen + new Vector2(0, 300), 0.2f);
				Assert.True(Game.PlayToResult(60f));
				result.OnReplayButton();
				Assert.Equal(round == 3 ? 1 : 0, Advertising.Shown.Count(s => s.StartsWith("Interstitial")));
			}
			Assert.False(PlayerProfile.Instance.canShowInstititialAd());

			// Even right after a direct rewarded ad, the in-store context must show its video
			// last, on the network checked by name.
			Advertising.ShowRewardedAd(RewardedAdNetwork.UnityAds, AdLocation.Default);
			AdsManager.Instance.showRewardVideoAd(AdsManager.Constants.ContextInStore);
			Assert.Equal("Rewarded Chartboost", Advertising.Shown.Last());

			menu.m_commonMenu.OnBallSelectionOpen();
			BallSelection[] rows = Rows(menu);
			Assert.Equal(App.Constants.BallStyles.Length, rows.Length);
			// Buying all ball styles unlocks every row, and then the ball-style context shows no
			// rewarded video.
			InAppPurchasing.MarkBoughtForTest("Ball Styles");
			Assert.All(rows, row => Assert.False(row.m_lock.activeSelf));
			int shown = Advertising.Shown.Count;
			AdsManager.Instance.showRewardVideoAd(AdsManager.Constants.ContextBallStyle);
			Assert.Equal(shown, Advertising.Shown.Count);
		}
	}
}
