/*
 * Builds the level buttons for one group in Awake: it finds the parent grid and scroll view,
 * instantiates the m_oneLevel prefab once per level, then lays the grid out and scrolls.
 */
using UnityEngine;

namespace Lorvanor.Bowling{
	public class AddLevelToGrid : MonoBehaviour {
		public GameObject m_oneLevel;
		public string m_groupName;
		private UIGrid m_grid;
		UIScrollView scrollView;
		LevelManager m_levelManager;
		// Use this for initialization
		void Awake () {
			m_levelManager = LevelManager.Instance;
			m_grid = NGUITools.FindInParents<UIGrid> (this.gameObject);
			scrollView = NGUITools.FindInParents<UIScrollView> (this.gameObject);
			init ();
		}

		void Start () {
		}
		void init(){
			Debug.Log ("AddLevelToGrid.Start");
			UIScrollView scrollView = this.GetComponentInParent<UIScrollView> ();
			int group = m_levelManager.getGroupNumFromString (m_groupName);
			int numLevels = m_levelManager.getNumberLevels (group);
			for (int i = 0; i < numLevels; i++) {
				GameObject item = GameObject.Instantiate (m_oneLevel, this.gameObject.transform);
				// Levels are 1-based: with three levels, i runs 0 to 2, and the items get levels 1
				// to 3 and the names Level_1 to Level_3.
				item.GetComponent<OneLevelScript> ().setLevel (i + 1);
				item.GetComponent<OneLevelScript> ().setGroup(group);
				item.name = "Level_"+(i+1).ToString();
				item.GetComponentInChildren<UIDragScrollView> ().scrollView = scrollView; 
			}
			m_grid.Reposition ();
			scrollView.Scroll (3);
		}
	}
}
