// Stand-ins for UnityEngine.Analytics (each event recorded and printed), UnityEngine.Purchasing's
// product types (filled by the Easy Mobile billing stand-in), UnityEngine.SocialPlatforms' score
// and profile types, and the UnityEngine.UI namespace, which the game's files import without
// using any of its types.
using System.Collections.Generic;

namespace UnityEngine.Analytics
{
	public enum StoreType
	{
		Soft,
		Premium
	}

	public static class AnalyticsEvent
	{
		/// <summary>Every event sent, as "Name: argument, argument".</summary>
		public static readonly List<string> Sent = new List<string>();

		internal static void Reset() { Sent.Clear(); }

		static void Record(string name, params object[] args)
		{
			string line = name + ": " + string.Join(", ", args);
			Sent.Add(line);
			Engine.Print("Analytics " + line);
		}

		public static void LevelStart(string levelName, int levelIndex, IDictionary<string, object> eventData) { Record("LevelStart", levelName, levelIndex); }
		public static void TutorialStart() { Record("TutorialStart"); }
		public static void SocialShare(string shareType, string socialNetwork) { Record("SocialShare", shareType, socialNetwork); }
		public static void SocialShareAccept(string shareType, string socialNetwork) { Record("SocialShareAccept", shareType, socialNetwork); }
		public static void StoreOpened(StoreType storeType) { Record("StoreOpened", storeType); }
		public static void StoreItemClick(StoreType storeType, string itemId) { Record("StoreItemClick", storeType, itemId); }
		public static void AdStart(bool rewarded) { Record("AdStart", rewarded); }
		public static void AdComplete(bool rewarded) { Record("AdComplete", rewarded); }
		public static void AdSkip(bool rewarded) { Record("AdSkip", rewarded); }
	}
}

namespace UnityEngine.Purchasing
{
	public class ProductMetadata
	{
		public string localizedPriceString { get; internal set; }
		public string localizedTitle { get; internal set; }
		public string localizedDescription { get; internal set; }
	}

	public class Product
	{
		public ProductMetadata metadata { get; internal set; }
	}
}

namespace UnityEngine.SocialPlatforms
{
	public enum TimeScope
	{
		Today,
		Week,
		AllTime
	}

	public enum UserScope
	{
		Global,
		FriendsOnly
	}

	public interface IScore
	{
		long value { get; }
		string userID { get; }
	}

	public interface IUserProfile
	{
		string userName { get; }
		string id { get; }
	}
}

namespace UnityEngine.UI
{
	internal static class Namespace
	{
	}
}
