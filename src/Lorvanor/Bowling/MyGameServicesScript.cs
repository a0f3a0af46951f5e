/*
 * Singleton wrapper over EasyMobile GameServices for leaderboards, achievements and friends. Each
 * level has its own leaderboard, named from its group name and level number by
 * formatLeaderboardName; loaded scores are parsed back into group name and level by
 * getGroupLevelFromLeaderboard and stored in PlayerProfile. Most calls return early while the
 * module is not initialized, and the Show methods initialize it instead of showing anything, so
 * the UI appears only on a later call.
 */
using UnityEngine;
using EasyMobile;
using UnityEngine.SocialPlatforms;

namespace Lorvanor.Bowling
{
	public class MyGameServicesScript : SingletonPerfect<MyGameServicesScript>
	{
		/// <summary>
		/// Set once any top-score callback returns, whether or not it succeeded; after that
		/// loadTopPlayerScores does nothing.
		/// </summary>
		bool m_hasLoadTopPlayerScore = false;

		public static MyGameServicesScript Instance {
			get { return mInstance as MyGameServicesScript; }
			set { mInstance = value; }
		}
		#region Game Services

		public void ShowLeaderboardUI()
		{
			// Check if module is initialized.
			if (!GameServices.IsInitialized())
			{
				// This call only starts initialization; the leaderboard is not shown until the
				// method is called again once the module is ready.
				GameServices.Init();

			}
			else
			{
				// Show leaderboard with default IDs set on the settings UI.
				GameServices.ShowLeaderboardUI();
			}
		}

		public void ShowSelectedLeaderboardUI(string leaderboardName)
		{
			// Check if module is initialized.
			if (!GameServices.IsInitialized())
			{
				GameServices.Init();

			}
			else
			{
				GameServices.ShowLeaderboardUI(leaderboardName);
			}
		}
		public void ShowAchievementUI()
		{
			// Check if module is initialized.
			if (!GameServices.IsInitialized())
			{
				GameServices.Init();
			}
			else
			{
				GameServices.ShowAchievementsUI();
			}


		}

		public void SelectAchievement()
		{
		}

		/// <summary>
		/// While the module is uninitialized the request is dropped, not queued.
		/// </summary>
		public void UnlockAchievement(string name)
		{
			// Check if module is initialized.
			if (!GameServices.IsInitialized())
				return;		
			
			GameServices.UnlockAchievement(name);
		}



		/// <summary>
		/// Requests the top score of every level in every group from 1 to MaxDifficultyGroup. The
		/// flag is set only by callbacks, so calls made before the first reply arrives request
		/// everything again.
		/// </summary>
		public void loadTopPlayerScores()
		{
			if (!GameServices.IsInitialized())
				return;
			if (m_hasLoadTopPlayerScore)
				return;
			Debug.Log ("loadTopPlayerScores");
			for (int i = 1; i <= App.Constants.MaxDifficultyGroup; ++i) {
				int maxLevel = LevelManager.Instance.getNumberLevels (i);
				for (int j = 1; j <= maxLevel; ++j) {
					LoadTopPlayerScore (i, j);
				}
			}
		}
		public void LoadTopPlayerScore(string leaderboardName)
		{
			if (!GameServices.IsInitialized())
			{
				Debug.Log("Alert - You need to initialize the module first.");
				return;
			}

			// Load the top scores asynchronously. You can specify the leaderboard name and the amount of scores
			// per loading.
			Debug.Log("LoadTopPlayerScore - string - "+leaderboardName );

			// Asks for the global all-time leaderboard starting at rank 1; only the first returned
			// score is used.
			GameServices.LoadScores(leaderboardName, 1, 2, TimeScope.AllTime, UserScope.Global, OnTopPlayerScoreLoaded);
		}

		public void LoadTopPlayerScore(int group,int level)
		{
			string leaderboardName = formatLeaderboardName (group, level);
			LoadTopPlayerScore (leaderboardName);
			Debug.Log("LoadTopPlayerScore - "+leaderboardName );
		}
		/// <summary>
		/// Requests the local user's score on every level's leaderboard; the replies update
		/// PlayerProfile's highest scores one by one.
		/// </summary>
		public void loadAllLocalScores()
		{
			for (int i = 1; i <= App.Constants.MaxDifficultyGroup; ++i) {
				int maxLevel = LevelManager.Instance.getNumberLevels (i);
				for (int j = 1; j <= maxLevel; ++j) {
					LoadLocalUserScore (i, j);
				}
			}
		}

		/// <summary>
		/// With a group name G and level 4 the result is "G Level 4".
		/// </summary>
		public string formatLeaderboardName(int group, int level){
			string groupName =	LevelManager.Instance.getGroupName (group, level);
			string leaderboardName = groupName+" Level "+level.ToString();

			return leaderboardName;

		}

		/// <summary>
		/// Inverse of formatLeaderboardName: words 0 and 2 of "G Level 4" give G and 4. Names with
		/// fewer than three words throw, and a group name that contains a space shifts the level
		/// word.
		/// </summary>
		public void getGroupLevelFromLeaderboard(string leaderboard,out string groupName,out int level){
			string[] words = leaderboard.Split (' ');
			groupName = words [0];
			level = int.Parse (words [2]);

		}

		/// <summary>
		/// Does nothing before initialization without logging, unlike the string overload.
		/// </summary>
		public void ReportScore(int group,int level,int score)
		{
			if (!GameServices.IsInitialized())
				return;

			string leaderboardName = formatLeaderboardName (group, level);
			GameServices.ReportScore(score, leaderboardName);
			Debug.Log( "Alert - Reported score " + score + " to leaderboard \"" + leaderboardName + "\"."); 
		}

		public void ReportScore(string leaderboardName,int score)
		{
			if (!GameServices.IsInitialized())
			{
				Debug.Log("You need to initialize the module first.");
				return;
			}
			GameServices.ReportScore(score, leaderboardName);
			Debug.Log( "Alert - Reported score " + score + " to leaderboard \"" + leaderboardName + "\"."); 
		}

		public void LoadLocalUserScore(int group,int level)
		{
			
			string leaderboardName = formatLeaderboardName (group, level);
			LoadLocalUserScore (leaderboardName);
		}
		// Load the score of the local user on a particular leaderboard.

		public void LoadLocalUserScore(string leaderboardName)
		{
			
			if (!GameServices.IsInitialized())
			{
				Debug.Log("Alert - You need to initialize the module first.");
				return;
			}

			// Load local user's score asynchronously.
			GameServices.LoadLocalUserScore(leaderboardName, OnLocalUserScoreLoaded);
		}

		private void OnLocalUserScoreLoaded(string leaderboardName, IScore score)
		{
			if (score != null)
			{
				Debug.Log("Local User Score Loaded - " +
					"Your score on leaderboard \"" + leaderboardName + "\" is " + score.value);

				string groupName;
				int level;
				getGroupLevelFromLeaderboard (leaderboardName, out groupName, out level);
				// The cast narrows the long score value to int before it reaches PlayerProfile.
				PlayerProfile.Instance.setHighestScoreFromLeaderboard (groupName, level, (int)score.value);
			}
			else
			{
				Debug.Log("Local User Score Load Failed - " +
					"You don't have any score reported to leaderboard \"" + leaderboardName + "\".");
			}
		}

		private void OnTopPlayerScoreLoaded(string leaderboardName, IScore[] score)
		{
			if (score.Length > 0)
			{
				// The retrieved scores are by default ordered in a descending order.
				// The top player should be at index 0.
				Debug.Log("Top player Score Loaded Sucess - " +
					"score on leaderboard \"" + leaderboardName + "\" is " + score[0].value);
				
				string groupName;
				int level;
				getGroupLevelFromLeaderboard (leaderboardName, out groupName, out level);
				// Stores the board's best score as the top-player score for that level.
				PlayerProfile.Instance.setTopPlayerScoreFromLeaderboard (groupName, level, (int)score[0].value);
			}
			else
			{
				Debug.Log("Top player Score Loaded Failed - " +
					"You don't have any score reported to leaderboard \"" + leaderboardName + "\".");
			}
			m_hasLoadTopPlayerScore = true;
		}

		// Load the current user's friends.
		public void LoadFriends()
		{
			if (!GameServices.IsInitialized())
			{
				Debug.Log("Alert - You need to initialize the module first.");
				return;
			}

			// Friends are only logged; nothing is stored.
			GameServices.LoadFriends(OnFriendsLoaded);
		}

		private void OnFriendsLoaded(IUserProfile[] friends)
		{
			if (friends.Length > 0)
			{
				foreach(IUserProfile friend in friends){
					Debug.Log ("UserName "+friend.userName+" UserId :"+friend.id);
				}

			}
			else
			{
				Debug.Log("Load Friends Result - Couldn't find any friend.");
			}
		}

		public void SignOut()
		{
			GameServices.SignOut();
		}

		#endregion
	}
}
