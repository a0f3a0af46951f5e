/*
 * Store panel that shows prices for purchasable items and hides the entries the player already
 * owns. Awake subscribes one handler to four purchase events and OnDestroy removes it, so any of
 * those purchases re-runs activateItems. Start fills in prices first and then activates items.
 * Product strings such as "Ball Styles" act as keys for getPrice, hasOwned and Purchase, and must
 * match exactly across them. Show and Hide slide the panel when a TweenShowHideScript is attached,
 * Show also brings up the bottom banner, and OnDisable hides it.
 */
using UnityEngine;
using DG.Tweening;

namespace Lorvanor.Bowling
{
	public class StoreScript : MonoBehaviour {

		public UITable m_itemList;
		public GameObject m_itemBuyAllBallStyle;
		public GameObject m_itemBuySpaceLocation;
		public GameObject m_itemBuyForestLocation;
		public GameObject m_itemBuyRemoveAds;
		public GameObject m_restorePurchase;

		private GameObject m_itemFreeBall;
		private GameObject m_itemFreeBallStyle;
		private GameObject m_itemBuyUnlimitedBalls;

		private TweenShowHideScript tweenShowHideScript;

		private PlayerProfile m_playerProfile;
	
		/// <summary>
		/// These references are fetched again on every enable. Without a TweenShowHideScript, Show
		/// only changes the banner and Hide does nothing.
		/// </summary>
		private void OnEnable() {
			m_playerProfile = PlayerProfile.Instance;
			tweenShowHideScript = gameObject.GetComponent<TweenShowHideScript>();
		}

		void OnDisable(){
			AdsManager.Instance.hideBannerAd();
		}

		void Awake() {
			MyIAPScript.OnPurchasedLocation += OnPurchasedProduct;
			MyIAPScript.OnPurchasedBallStyle += OnPurchasedProduct;
			MyIAPScript.OnPurchasedRemoveAds += OnPurchasedProduct;
			MyIAPScript.OnPurchasedUnlimitedBall += OnPurchasedProduct;
			m_restorePurchase.SetActive(false);
		}

		void OnDestroy() {
			MyIAPScript.OnPurchasedLocation -= OnPurchasedProduct;
			MyIAPScript.OnPurchasedBallStyle -= OnPurchasedProduct;
			MyIAPScript.OnPurchasedRemoveAds -= OnPurchasedProduct;
			MyIAPScript.OnPurchasedUnlimitedBall -= OnPurchasedProduct;
		}

		private void Start()
		{
			initItems ();
			activateItems ();
		}

		void OnPurchasedProduct() {
			activateItems();
		}

		/// <summary>
		/// Each price string from getPrice goes straight to the item's PriceScript, so each of
		/// these four items needs that component.
		/// </summary>
		void initItems() {
			string formattedPrice;

			formattedPrice = MyIAPScript.Instance.getPrice("Ball Styles");
			m_itemBuyAllBallStyle.GetComponent<PriceScript>().setPrice(formattedPrice);

			formattedPrice = MyIAPScript.Instance.getPrice("Remove Ads");
			m_itemBuyRemoveAds.GetComponent<PriceScript>().setPrice(formattedPrice);

			formattedPrice = MyIAPScript.Instance.getPrice("Forest Location");
			m_itemBuyForestLocation.GetComponent<PriceScript>().setPrice(formattedPrice);

			formattedPrice = MyIAPScript.Instance.getPrice("Space Location");
			m_itemBuySpaceLocation.GetComponent<PriceScript>().setPrice(formattedPrice);
		}

		/// <summary>
		/// This method only ever hides: an owned product's item is deactivated and an unowned one
		/// is left as it is, so an item stays hidden once hidden. Reposition then lays out the
		/// UITable again so the remaining rows close the gaps.
		/// </summary>
		void activateItems() {
			if (MyIAPScript.Instance.hasOwned("Ball Styles")) {
				m_itemBuyAllBallStyle.SetActive(false);
			}

			if (MyIAPScript.Instance.hasOwned("Remove Ads")) {
				m_itemBuyRemoveAds.SetActive(false);
			}

			if (MyIAPScript.Instance.hasOwned("Forest Location")) {
				m_itemBuyForestLocation.SetActive(false);
			}

			if (MyIAPScript.Instance.hasOwned("Space Location")) {
				m_itemBuySpaceLocation.SetActive(false);
			}

			m_itemList.Reposition ();
		}

		void PlayerProfile_OnBallChanged (int obj)
		{
		
		}

		public void Show() {
			if (null != tweenShowHideScript) {
				tweenShowHideScript.show();
			}
			AdsManager.Instance.showBannerAdBottom();
		}

		public void Hide() {
			if (null != tweenShowHideScript) {
				tweenShowHideScript.hide();
			}
		}


		void onBallChanged(int ball)
		{
			SoundManager.Instance.playAddCoinSound();
		}

		public void setupDetails() {
		}

		#region callback for buttons
		
		/// <summary>
		/// Asks for a rewarded video with a context string and reports the ad start to analytics;
		/// no reward is granted in this method.
		/// </summary>
		public void OnFreeBall() {
			AdsManager.Instance.showRewardVideoAd("ContextInStore");
			AnalyticManager.Instance.AdStart(true);
        }

        public void OnInviteFriend() {
			AdsManager.Instance.showRewardVideoAd("ContextInviteFriend");
		}

		public void OnBuyBallStyle() {
			MyIAPScript.Instance.Purchase("Ball Styles");
		}

		public void OnBuyUnlimitedBall() {
			MyIAPScript.Instance.Purchase("Ball Styles");
		}

		public void OnBuySpaceLocation() {
			MyIAPScript.Instance.Purchase("Space Location");
		}

		public void OnBuyForextLocation() {
			MyIAPScript.Instance.Purchase("Forest Location");
		}

		public void OnRemoveAds() {
			MyIAPScript.Instance.Purchase("Remove Ads");
		}

		/// <summary>
		/// Only requests a restore; owned items are hidden later, when a purchase event triggers
		/// activateItems.
		/// </summary>
		public void OnRestorePurchase() {
			MyIAPScript.Instance.RestorePurchases();
		}
		#endregion
	}
}
