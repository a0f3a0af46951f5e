/*
 * Singleton that tracks in-app purchases through EasyMobile. Ownership is kept twice: as a list of
 * products the store reports as owned, and as a map from product name to "true" or "false" saved
 * in PlayerPrefs under each product name for offline use. Start loads the map, then
 * CheckOwnedProducts rewrites it from the store and raises OnPurchasedLocation; a completed
 * purchase updates both, turns ads off for Remove Ads and raises the event that matches the
 * product.
 */
using UnityEngine;
using System.Collections;
using EasyMobile;
using System.Collections.Generic;
using UnityEngine.Purchasing;
using System;

namespace Lorvanor.Bowling
{
	public class MyIAPScript : SingletonPerfect<MyIAPScript>
	{
		IAPProduct selectedProduct = null;
		List<IAPProduct> m_ownedOnlineProducts = new List<IAPProduct> ();
		/// <summary>
		/// Holds the strings "true" and "false" rather than booleans; hasOwned compares against
		/// "true".
		/// </summary>
		Dictionary<string,string> m_ownedOffLineProducts = new Dictionary<string,string> ();

		public static event Action OnPurchasedLocation;
		public static event Action OnPurchasedBallStyle;
		public static event Action OnPurchasedRemoveAds;
		public static event Action OnPurchasedUnlimitedBall;

		public List<IAPProduct> OwnedOnlineProducts
		{
			get { return m_ownedOnlineProducts; }
			set { m_ownedOnlineProducts = value; }
		}
		public static MyIAPScript Instance {
			get { return mInstance as MyIAPScript; }
			set { mInstance = value; }
		}


		void OnEnable()
		{
			InAppPurchasing.PurchaseCompleted += OnPurchaseCompleted;
			InAppPurchasing.PurchaseFailed += OnPurchaseFailed;
			InAppPurchasing.RestoreCompleted += OnRestoreCompleted;
		}

		void OnDisable()
		{
			InAppPurchasing.PurchaseCompleted -= OnPurchaseCompleted;
			InAppPurchasing.PurchaseFailed -= OnPurchaseFailed;
			InAppPurchasing.RestoreCompleted -= OnRestoreCompleted;
		}

		void Start(){
			foreach (IAPProduct product in EM_Settings.InAppPurchasing.Products) {
				UnityEngine.Purchasing.ProductMetadata productMetaData = InAppPurchasing.GetProductLocalizedData (product.Name);
				if (productMetaData != null) {
					Debug.Log ("Product Localized Title: " + productMetaData.localizedTitle);
					Debug.Log ("Localized Price: " + productMetaData.localizedPriceString);
					Debug.Log ("Product Localized Description: " + productMetaData.localizedDescription);
				} else {
					Debug.Log("Localized data is null");
				}

			}

			loadData ();
			StartCoroutine (CheckOwnedProducts ());
		}

		void loadData(){
			foreach (IAPProduct product in EM_Settings.InAppPurchasing.Products) {
				// Adds a "false" entry for each configured product before reading saved values;
				// Add throws if two products share a name.
				m_ownedOffLineProducts.Add (product.Name, "false");
			}
			
			foreach (IAPProduct product in EM_Settings.InAppPurchasing.Products) {
				if (PlayerPrefs.HasKey (product.Name)) {
					m_ownedOffLineProducts [product.Name] = PlayerPrefs.GetString (product.Name);
				} else {
					m_ownedOffLineProducts [product.Name] = "false";
				}

			}

		}

		void saveData(){
			foreach (KeyValuePair<string,string> pair in m_ownedOffLineProducts) {
				PlayerPrefs.SetString (pair.Key, pair.Value);
			}

		}

		public string getPrice(string productName){
			Product product = InAppPurchasing.GetProduct (productName);

			return product.metadata.localizedPriceString;
		}
		// Implementation of IAppPurchasing's PurchaseCompleted event handler.
		// Called when a purchase has been successfully completed.
		private void OnPurchaseCompleted(IAPProduct product)
		{
			// A repeat completion for a product already in the list skips saving but still raises
			// its event and shows the alert.
			if (!m_ownedOnlineProducts.Contains (product)){
				m_ownedOnlineProducts.Add (product);
				m_ownedOffLineProducts [product.Name] = "true";
				saveData ();
			}

			if (product.Name == "Remove Ads") {
				AdsManager.Instance.setRemovedAds (true);
				if (null != OnPurchasedRemoveAds) {
					OnPurchasedRemoveAds ();
				}
			} else if (product.Name == "Space Location" || product.Name == "Forest Location") {
				if (null != OnPurchasedLocation) {
					OnPurchasedLocation ();
				}
			} else if (product.Name == "Ball Styles") {
				if (null != OnPurchasedBallStyle) {
					OnPurchasedBallStyle ();
				}
			}
			NativeUI.Alert ("Purchased Completed", "The purchase of product " + product.Name + " has completed successfully");
		}

		// Implementation of IAppPurchasing's PurchaseFailed event handler.
		// Called when a purchase process has failed.
		private void OnPurchaseFailed(IAPProduct product)
		{
			NativeUI.Alert("Purchased Failed", "The purchase of product " + product.Name + " has failed.");
		}

		// Implementation of IAppPurchasing's RestoreCompleted event handler.
		// Called when the restoring process has completed.
		private void OnRestoreCompleted()
		{
			StartCoroutine(CROnRestoreCompleted());
		}

		private IEnumerator CROnRestoreCompleted()
		{
			// Polls every half second until no native alert is showing, so the restore message is
			// shown by itself.
			while (NativeUI.IsShowingAlert())
				yield return new WaitForSeconds(0.5f);

			NativeUI.Alert("Restore Completed", "Your purchases have been restored successfully.");
		}

		/// <summary>
		/// Store ownership wins: a product in the online list is owned whatever the map says;
		/// otherwise the saved string decides, and an unknown name is not owned.
		/// </summary>
		public bool hasOwned(string productName){
			foreach (IAPProduct product in m_ownedOnlineProducts) {
				if (product.Name == productName) {
					return true;
				}
			}

			foreach (KeyValuePair<string,string> pair in m_ownedOffLineProducts) {
				if (pair.Key == productName) {
					return ("true"== pair.Value);
				}
			}

			return false;
		}
		public void Purchase(string productName)
		{
			InAppPurchasing.Purchase (productName);
		}

		public void RestorePurchases()
		{
			InAppPurchasing.RestorePurchases();
		}
		IEnumerator CheckOwnedProducts()
		{
			// Waits one half second when the module isn't initialized, then checks in any case.
			if(!InAppPurchasing.IsInitialized())
				yield return new WaitForSeconds(0.5f);

			Debug.Log ("CheckOwnedProducts");

			IAPProduct[] products = EM_Settings.InAppPurchasing.Products;
			if (products != null && products.Length > 0)
			{
				for (int i = 0; i < products.Length; i++)
				{

					IAPProduct product = products[i];

					// Each entry is reset to "false" first, so a product the store does not report
					// as owned loses its saved ownership.
					m_ownedOffLineProducts [product.Name] = "false";

					if (InAppPurchasing.IsProductOwned(product.Name)) // Is a particular product owned
					{
						if (!m_ownedOnlineProducts.Contains (product)) {
							m_ownedOnlineProducts.Add (product);
						}

						Debug.Log ("Product Name : " + product.Name);
						m_ownedOffLineProducts [product.Name] = "true";
						if (product.Name == "Ball Styles") {
							Debug.Log ("Own Product Name : " + product.Name);
							
						} else if (product.Name == "Forest Location") {
							Debug.Log ("Own Product Name : " + product.Name);

						} else if (product.Name == "Space Location") {
							Debug.Log ("Own Product Name : " + product.Name);

						} else if (product.Name == "Remove Ads") {
							Debug.Log ("Own Product Name : " + product.Name);
							// Remove Ads ownership is pushed to AdsManager, which persists it; the
							// other products are only logged.
							AdsManager.Instance.setRemovedAds (true);
						}

					}
				}
			}

			// Raised once per check, whether or not a location product is owned.
			if (null != OnPurchasedLocation) {
				OnPurchasedLocation ();
			}
			// Writes every map entry back to PlayerPrefs, including the entries reset to "false".
			saveData ();
		}
	}
}
