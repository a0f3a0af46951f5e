/*
 * Startup script that reads each manager singleton's Instance into a field in Start and then loads
 * the MainMenu scene right away. A sceneLoaded handler, added in OnEnable and removed in
 * OnDisable, logs each loaded scene and its load mode.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;

namespace Lorvanor.Bowling
{
	public class StartupScript : MonoBehaviour {

		private AnalyticManager			m_analyticManager;
		private SettingManager 			m_settings;
		private PlayerProfile			m_player;
		private ConfigManager 			m_configManager;
		private AdsManager 				m_adsManager;
		private MyChartboostScript		m_chartboost;
		private MyIAPScript 			m_IAP;
		private MyGameServicesScript 	m_gameService;
		private float 					m_loadWaitTime = 1;

		private void OnEnable() {
			Debug.Log("OnEnable called");
			SceneManager.sceneLoaded += OnSceneLoaded;	
		}

		void OnSceneLoaded(Scene scene, LoadSceneMode mode) {
			Debug.Log("OnSceneLoaded: " + scene.name);
			Debug.Log(mode);
		} 

		private void Start()
		{
			Debug.Log ("Start");
			m_settings = SettingManager.Instance;
			m_analyticManager = AnalyticManager.Instance;
			m_player     = PlayerProfile.Instance;
			m_configManager = ConfigManager.Instance;
			m_adsManager = AdsManager.Instance;
			m_IAP = MyIAPScript.Instance;
			m_gameService = MyGameServicesScript.Instance;
			// The load is by name, so a scene called "MainMenu" must be in the build's scene list.
			// All the Instance getters above run before this call.
			SceneManager.LoadScene("MainMenu");
		}

		/// <summary>
		/// Waits m_loadWaitTime seconds of unscaled real time before loading MainMenu, printing the
		/// time before and after. It runs only when started with StartCoroutine.
		/// </summary>
		IEnumerator Example()
		{
			print(Time.time);
			yield return new WaitForSecondsRealtime(m_loadWaitTime);
			print(Time.time);
			SceneManager.LoadScene("MainMenu");
		}

		void OnDisable() {
			Debug.Log("OnDisable");
			SceneManager.sceneLoaded -= OnSceneLoaded;	
		}
	}
}
