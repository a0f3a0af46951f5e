/*
 * Builds one level item per level of the group named by m_groupName inside a parent UITable, gives
 * each item its stored highest score, then lays the table out and scrolls. It subscribes to
 * PlayerProfile.OnUpdateHighestScore in Awake and unsubscribes in OnDestroy, so score changes
 * reported while the list exists reach its items.
 */
using UnityEngine;

namespace Lorvanor.Bowling{
	public class AddLevelToTable : MonoBehaviour {
		public GameObject m_oneLevel;
		public string m_groupName;
		private UITable m_table;
		UIScrollView scrollView;
		LevelManager m_levelManager;
		/// <summary>
		/// Group number resolved from m_groupName in init; updateInfo compares incoming events
		/// against it.
		/// </summary>
		private int m_group;
		// Use this for initialization
		void Awake () {
			m_levelManager = LevelManager.Instance;
			m_table = NGUITools.FindInParents<UITable> (this.gameObject);
			scrollView = NGUITools.FindInParents<UIScrollView> (this.gameObject);
			init ();

			PlayerProfile.OnUpdateHighestScore += this.updateInfo;
		}

		void Start () {
			scrollView.Scroll (0);
		}

		void OnDestroy(){
			PlayerProfile.OnUpdateHighestScore -= this.updateInfo;
		}

		public void updateInfo(int group,int level,int score){
			if (group != m_group) {
				return;
			}
			// Each OneLevelScript under the table is handed the same group, level and score; the
			// level is not filtered here.
			OneLevelScript[] items = m_table.GetComponentsInChildren<OneLevelScript> ();
			foreach (OneLevelScript oneScript in items) {
				oneScript.updateScore (group, level, score);
			}

		}
		void init(){
			Debug.Log ("AddLevelToGrid.Start");
			UIScrollView scrollView = this.GetComponentInParent<UIScrollView> ();
			m_group = m_levelManager.getGroupNumFromString (m_groupName);
			int numLevels = m_levelManager.getNumberLevels (m_group);
			for (int i = 0; i < numLevels; i++) {
				GameObject item = GameObject.Instantiate (m_oneLevel, this.gameObject.transform);
				item.GetComponent<OneLevelScript> ().setLevel (i + 1);
				item.GetComponent<OneLevelScript> ().setGroup (m_group);
				item.name = "Level_"+(i+1).ToString();
				// The highest score is read per level, 1-based like the item's level.
				int hScore = PlayerProfile.Instance.getHighestScore (m_group, (i + 1));

				item.GetComponent<OneLevelScript> ().setHighestScore (hScore);
				item.GetComponentInChildren<UIDragScrollView> ().scrollView = scrollView; 
			}
			m_table.Reposition ();
			scrollView.Scroll (0);
		}
	}
}
