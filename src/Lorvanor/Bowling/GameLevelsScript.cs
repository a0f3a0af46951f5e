/*
 * Picks the alley section group the bowling player plays on, in one of two modes chosen in Start.
 * If an object tagged AlleyGroupGenerator exists, groups are generated on demand and the previous
 * one is destroyed. Otherwise the pre-built groups under the level root are collected once, and
 * exactly one is kept active. Both paths end the same way: Init the group, hand it to the
 * BowlingPlayer, then start a new game. Level numbers come from the label text and are 1-based.
 */
using UnityEngine;

namespace Lorvanor.Bowling
{
	public class GameLevelsScript : MonoBehaviour {
		
		public BowlingPlayer bowlingScript;
		public UILabel label;
		public Transform allLevels;
		
		/// <summary>
		/// Set only in Start; when non-null, every level change goes through the generator instead
		/// of m_gameLevels.
		/// </summary>
		AlleyGroupGenerator m_generator;
		/// <summary>
		/// Filled only in pre-built mode; index i holds level i+1.
		/// </summary>
		GameObject[] m_gameLevels;
		/// <summary>
		/// Tracked so the next generated group can replace it.
		/// </summary>
		AlleySectionGroup m_currentAlleySectionGroup;

		// Use this for initialization
		void Start () {
			// A tagged object overrides the inspector value; otherwise the assigned allLevels is
			// used.
			GameObject levels = GameObject.FindWithTag("AllLevels");
			if (null != levels)
			{
				allLevels = levels.transform;
			}
			GameObject go = GameObject.FindWithTag("AlleyGroupGenerator");
			if (go != null)
			{
				m_generator = go.GetComponent<AlleyGroupGenerator>();
			}
			if (null != m_generator)
			{
				createSectionGroup(App.Constants.GroupEasy, 0, null);
			}
			else
			{
				// GetComponentsInChildren without arguments skips inactive objects, so only groups
				// active at load are collected, and their hierarchy order sets the level numbers.
				AlleySectionGroup[] sectionGroups = allLevels.GetComponentsInChildren<AlleySectionGroup>();
				m_gameLevels = new GameObject[sectionGroups.Length];
				for (int i = 0; i < sectionGroups.Length; i++)
				{
					m_gameLevels[i] = sectionGroups[i].gameObject;
				}
				disableAll();
				m_gameLevels[0].SetActive(true);
			}
		}
		
		void disableAll() {
			for (int i=0; i<m_gameLevels.Length; i++)
			{
				m_gameLevels[i].SetActive(false);
			}
		}
	
		public void createSectionGroup(int group, int i, Transform parent) 
		{
			bool hideObjects = true;
			// A null result leaves the current group and game untouched.
			AlleySectionGroup ag = m_generator.CreateSectionGroup(group, i, null, hideObjects);

			if (ag != null)
			{
				if (m_currentAlleySectionGroup != null)
				{
					// The old group is destroyed immediately so only one generated group exists
					// when the new one is set up.
					DestroyImmediate(m_currentAlleySectionGroup.gameObject);
				}
				m_currentAlleySectionGroup = ag;
				setupNewGame(ag);
			}
			
		}

		void setupNewGame(AlleySectionGroup alleySectionGroup)
		{
			// Init runs before the group is passed to the player, so the player starts the game on
			// an initialised group.
			alleySectionGroup.Init();
			bowlingScript.setAlleySectionGroup(alleySectionGroup);
			bowlingScript.setupNewGame();
		}
		
		public void setGameLevel () {
			// int.Parse throws on non-numeric text; for example, "3" selects index 2.
			int level = int.Parse(label.text);
			if (m_generator != null)
			{
				createSectionGroup(App.Constants.GroupEasy, level-1, null);
			}
			else 
			{
				// A level past the last group returns early and keeps the current level active.
				if (level > m_gameLevels.Length) {
					return;
				}
				disableAll ();
				m_gameLevels[level-1].SetActive(true);

				AlleySectionGroup alleySectionGroup = m_gameLevels[level-1].GetComponent<AlleySectionGroup>();
			
				setupNewGame(alleySectionGroup);
			}
		}
		
		void enableLevel(int i) {
			// The label is updated before the range check, so it shows i even when no such level
			// exists.
			label.text = i.ToString ();
			if (i > m_gameLevels.Length) {
				return;
			}
			disableAll ();
			m_gameLevels[i-1].SetActive(true);
			m_gameLevels[i-1].GetComponent<AlleySectionGroup>().Init();
			bowlingScript.setAlleySectionGroup(m_gameLevels[i-1].GetComponent<AlleySectionGroup>());
			bowlingScript.setupNewGame();
		}

	}
}
