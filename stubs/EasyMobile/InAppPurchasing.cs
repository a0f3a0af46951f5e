// Stand-in for Easy Mobile's InAppPurchasing, a billing stand-in that answers unpaid: Purchase
// raises PurchaseFailed, no product is owned, and a restore restores nothing but completes. Only
// a test's own call may mark a product bought; that raises PurchaseCompleted, and the product
// stays owned, as a store keeps it, across restarts of the game until a test clears it.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Purchasing;

namespace EasyMobile
{
	public static class InAppPurchasing
	{
		public static event Action<IAPProduct> PurchaseCompleted;
		public static event Action<IAPProduct> PurchaseFailed;
		public static event Action RestoreCompleted;

		static readonly HashSet<string> s_bought = new HashSet<string>();

		internal static void Reset()
		{
			PurchaseCompleted = null;
			PurchaseFailed = null;
			RestoreCompleted = null;
		}

		static IAPProduct Find(string name)
		{
			foreach (IAPProduct product in EM_Settings.InAppPurchasing.Products)
			{
				if (product.Name == name)
					return product;
			}
			return null;
		}

		public static bool IsInitialized() { return true; }

		public static ProductMetadata GetProductLocalizedData(string productName)
		{
			IAPProduct product = Find(productName);
			if (product == null)
				return null;
			return new ProductMetadata { localizedTitle = product.Name, localizedDescription = product.Name, localizedPriceString = product.Price };
		}

		public static Product GetProduct(string productName)
		{
			ProductMetadata metadata = GetProductLocalizedData(productName);
			return metadata == null ? null : new Product { metadata = metadata };
		}

		public static void Purchase(string productName)
		{
			IAPProduct product = Find(productName);
			Engine.Print("Purchase of " + productName + ": unpaid");
			if (product != null && PurchaseFailed != null)
				PurchaseFailed(product);
		}

		public static void RestorePurchases()
		{
			if (RestoreCompleted != null)
				RestoreCompleted();
		}

		public static bool IsProductOwned(string productName)
		{
			return s_bought.Contains(productName);
		}

		/// <summary>For tests only: the store reports the product bought.</summary>
		internal static void MarkBoughtForTest(string productName)
		{
			IAPProduct product = Find(productName);
			s_bought.Add(productName);
			if (PurchaseCompleted != null)
				PurchaseCompleted(product);
		}

		/// <summary>For tests only: the store forgets every purchase.</summary>
		internal static void ClearBoughtForTest()
		{
			s_bought.Clear();
		}
	}
}
