// Stand-in for Crosstales Online Check: Refresh asks whether the endpoint that the setting
// ONLINE_CHECK_URL names answers an HTTP request, and raises OnOnlineCheckComplete with the
// answer. With no endpoint set, the network counts as down.
using System;
using System.Net.Http;
using UnityEngine;

namespace Crosstales.OnlineCheck
{
	public delegate void OnlineCheckComplete(bool isConnected, NetworkReachability networkReachability);

	public class OnlineCheck
	{
		public static event OnlineCheckComplete OnOnlineCheckComplete;

		internal static void Reset()
		{
			OnOnlineCheckComplete = null;
		}

		public static void Refresh()
		{
			bool available = Ask(Environment.GetEnvironmentVariable("ONLINE_CHECK_URL"));
			Engine.Print("OnlineCheck: " + (available ? "online" : "offline"));
			if (OnOnlineCheckComplete != null)
				OnOnlineCheckComplete(available, available ? NetworkReachability.ReachableViaLocalAreaNetwork : NetworkReachability.NotReachable);
		}

		static bool Ask(string url)
		{
			if (string.IsNullOrEmpty(url))
				return false;
			try
			{
				using (HttpClient client = new HttpClient { Timeout = TimeSpan.FromSeconds(3) })
				using (HttpResponseMessage response = client.GetAsync(url).Result)
					return true;
			}
			catch (Exception)
			{
				return false;
			}
		}
	}
}
