// Stand-in for Easy Mobile's settings (EM_Settings): the ad networks, and the product list,
// which is the game's own purchase settings, read from the data file Settings/InAppProducts.txt
// that ships with the game's code (one product a line: name, tab, price).
using System;
using System.Collections.Generic;
using System.IO;

namespace EasyMobile
{
	public enum BannerAdNetwork { None, AdMob, UnityAds, Chartboost }

	public enum InterstitialAdNetwork { None, AdMob, UnityAds, Chartboost }

	public enum RewardedAdNetwork { None, AdMob, UnityAds, Chartboost }

	public enum BannerAdPosition { Top, Bottom }

	public sealed class AdLocation
	{
		public static readonly AdLocation Default = new AdLocation();
	}

	public class AdSettings
	{
		/// <summary>Nothing here picks a network: the game names one at each call.</summary>
		public class DefaultAdNetworks
		{
			public DefaultAdNetworks(BannerAdNetwork banner, InterstitialAdNetwork interstitial, RewardedAdNetwork rewarded)
			{
			}
		}

		public DefaultAdNetworks AndroidDefaultAdNetworks { get; private set; }

		internal AdSettings()
		{
			AndroidDefaultAdNetworks = new DefaultAdNetworks(BannerAdNetwork.AdMob, InterstitialAdNetwork.AdMob, RewardedAdNetwork.UnityAds);
		}
	}

	public class IAPProduct
	{
		public string Name { get; internal set; }
		internal string Price { get; set; }
	}

	public class IAPSettings
	{
		IAPProduct[] m_products;

		public IAPProduct[] Products
		{
			get
			{
				if (m_products == null)
					m_products = Read(Path.Combine(AppContext.BaseDirectory, "Settings", "InAppProducts.txt"));
				return m_products;
			}
		}

		static IAPProduct[] Read(string path)
		{
			List<IAPProduct> products = new List<IAPProduct>();
			foreach (string line in File.ReadAllLines(path))
			{
				if (line.Trim().Length == 0 || line.StartsWith("#"))
					continue;
				string[] parts = line.Split('\t');
				products.Add(new IAPProduct { Name = parts[0].Trim(), Price = parts.Length > 1 ? parts[1].Trim() : "" });
			}
			return products.ToArray();
		}
	}

	public static class EM_Settings
	{
		public static readonly AdSettings Advertising = new AdSettings();
		public static readonly IAPSettings InAppPurchasing = new IAPSettings();
	}
}
