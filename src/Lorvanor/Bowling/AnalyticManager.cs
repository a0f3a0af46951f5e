/*
 * Sends Unity Analytics events, each gated by an on/off flag on the ConfigManager singleton cached
 * in Awake. Each public method returns without sending when its flag is false, so the config
 * decides which events are reported.
 */
using UnityEngine;
using System.Runtime.InteropServices;
using UnityEngine.SceneManagement;
using UnityEngine.Analytics;

namespace Lorvanor.Bowling
{
    public class AnalyticManager : SingletonPerfect<AnalyticManager>
    {

		private ConfigManager m_configManager;

		/// <summary>
		/// Exposes the base singleton's mInstance field cast to this type; the setter replaces it.
		/// </summary>
		public static AnalyticManager Instance
		{
			set { AnalyticManager.mInstance = value; }
			get { return (AnalyticManager)AnalyticManager.mInstance; }
		}


		private void Awake()
		{
			m_configManager = ConfigManager.Instance;
		}


		public void LevelStart(string levelName)
		{
			if (m_configManager.LevelStartOn == false)
			{
				return;
			}

			Scene scene = SceneManager.GetActiveScene();

			// Prefixes the active scene name, so scene Main with level 3 gives Main_3. The scene's
			// build index is sent as the level index.
			string level = scene.name + "_" + levelName;
			AnalyticsEvent.LevelStart(level, scene.buildIndex, null);
		}

		public void TutorialStart()
		{
			if (m_configManager.TutorialStartOn == false)
			{
				return;
			}

			AnalyticsEvent.TutorialStart();
		}

		public void SocialShare(string shareType, string socialNetwork)
		{
			if (m_configManager.SocialShareOn == false)
			{
				return;
			}

			AnalyticsEvent.SocialShare(shareType, socialNetwork);
		}

		public void SocialAccept(string shareType, string socialNetwork)
		{
			if (m_configManager.SocialAcceptOn == false)
			{
				return;
			}
			AnalyticsEvent.SocialShareAccept(shareType, socialNetwork);
		}


		public void StoreOpen()
		{
			if (m_configManager.StoreOpenOn == false)
			{
				return;
			}

			// Store events always report the Premium store type.
			AnalyticsEvent.StoreOpened(StoreType.Premium);
		}


		public void StoreItemClick(string itemId)
		{
			if (m_configManager.StoreItemClickOn == false)
			{
				return;
			}

			AnalyticsEvent.StoreItemClick(StoreType.Premium, itemId);
		}

		public void AdStart(bool rewarded)
		{
			if (m_configManager.AdStartOn == false)
			{
				return;
			}

			AnalyticsEvent.AdStart(rewarded);
		}

		public void AdComplete(bool rewarded)
		{
			if (m_configManager.AdCompleteOn == false)
			{
				return;
			}

			AnalyticsEvent.AdComplete(rewarded);
		}
		public void AdSkip(bool rewarded)
		{
			if (m_configManager.AdSkipOn == false)
			{
				return;
			}

			AnalyticsEvent.AdSkip(rewarded);
		}
	}
}
