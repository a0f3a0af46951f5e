/*
 * Shows one of three views for the selected difficulty toggle, starting from the group the player
 * last played.
 */
using UnityEngine;

namespace Lorvanor.Bowling
{
	//SHOW THE DIFFICULTY GROUP BUTTONS
	public class DifficultyGroupSelection : MonoBehaviour {

		public UIToggle m_easy;
		public UIToggle m_harder;
		public UIToggle m_hardest;

		public GameObject m_view1;
		public GameObject m_view2;
		public GameObject m_view3;

		void OnEnable()
		{   
			
		}

		// Use this for initialization
		void Start () {
			resetButton ();
			// Any group other than easy or hard falls to the hardest toggle and view.
			int group = PlayerProfile.Instance.getLastGroupPlayed ();
			if (group == App.Constants.GroupEasy) {
				m_easy.value = true;
				OnEasyButton ();
			} else if (group == App.Constants.GroupHard) {
				m_harder.value = true;
				OnHarderButton ();
			} else {
				m_hardest.value = true;
				OnHardestButton ();
			}
		}

		/// <summary>
		/// Acts only while its toggle is on, so switching a toggle off keeps the current view.
		/// Hiding all views first leaves exactly one active.
		/// </summary>
		public void OnEasyButton() {
			if (m_easy.value) {
				hideAll ();
				m_view1.SetActive (true);
			}
		}
		public void OnHarderButton() {
			if (m_harder.value) {
				hideAll ();
				m_view2.SetActive (true);
			}
		}
		public void OnHardestButton() {
			if (m_hardest.value) {
				hideAll ();
				m_view3.SetActive (true);
			}
		}

		void resetButton() {
			m_easy.value = false;
			m_harder.value = false;
			m_hardest.value = false;
		}

		void hideAll() {
			m_view1.SetActive (false);
			m_view2.SetActive (false);
			m_view3.SetActive (false);
		}
	}
}
