// Stand-ins for Easy Mobile's NativeUI (alerts printed; one stays up for AlertSeconds, as if
// then tapped), Sharing (printed) and GameServices, a sign-in stand-in: Init signs in one local
// player; reported scores are kept per leaderboard in memory, the best of each player;
// LoadScores gives them best first from a rank; LoadLocalUserScore gives that player's score or
// null; LoadFriends gives none; the UI calls print what they would show.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.SocialPlatforms;

namespace EasyMobile
{
	public static class NativeUI
	{
		const float AlertSeconds = 2f;
		static float s_alertUntil = -1f;

		/// <summary>Every alert, as "title: message".</summary>
		public static readonly List<string> Alerts = new List<string>();

		internal static void Reset()
		{
			s_alertUntil = -1f;
			Alerts.Clear();
		}

		public static void Alert(string title, string message)
		{
			Alerts.Add(title + ": " + message);
			Engine.Print("Alert: " + title + ": " + message);
			// Nothing is drawn: the alert counts as showing for AlertSeconds of Time.time and then
			// ends by itself, while an Easy Mobile alert stays up until the user taps a button.
			s_alertUntil = Time.time + AlertSeconds;
		}

		public static bool IsShowingAlert() { return Time.time < s_alertUntil; }
	}

	public static class Sharing
	{
		public static void ShareURL(string url, string subject)
		{
			Engine.Print("Share: " + url);
		}
	}

	public static class GameServices
	{
		const string LocalPlayer = "LocalPlayer";

		sealed class Score : IScore
		{
			public long value { get; set; }
			public string userID { get; set; }
		}

		static bool s_signedIn;
		static readonly Dictionary<string, List<Score>> s_boards = new Dictionary<string, List<Score>>();

		/// <summary>Every achievement unlocked.</summary>
		public static readonly List<string> Achievements = new List<string>();

		internal static void Reset()
		{
			s_signedIn = false;
			s_boards.Clear();
			Achievements.Clear();
		}

		public static bool IsInitialized() { return s_signedIn; }

		public static void Init()
		{
			s_signedIn = true;
			Engine.Print("GameServices: signed in as " + LocalPlayer);
		}

		public static void SignOut()
		{
			s_signedIn = false;
			Engine.Print("GameServices: signed out");
		}

		/// <summary>
		/// Scores live only in this dictionary and are lost on Reset, while Easy Mobile sends them
		/// to Game Center or Google Play Games.
		/// </summary>
		public static void ReportScore(long score, string leaderboardName)
		{
			List<Score> board;
			if (!s_boards.TryGetValue(leaderboardName, out board))
				s_boards[leaderboardName] = board = new List<Score>();
			Score mine = board.FirstOrDefault(s => s.userID == LocalPlayer);
			if (mine == null)
				board.Add(new Score { userID = LocalPlayer, value = score });
			else if (score > mine.value)
				mine.value = score;
		}

		static IEnumerable<Score> Ranked(string leaderboardName)
		{
			List<Score> board;
			return s_boards.TryGetValue(leaderboardName, out board) ? board.OrderByDescending(s => s.value) : Enumerable.Empty<Score>();
		}

		public static void LoadScores(string leaderboardName, int fromRank, int scoreCount, TimeScope timeScope, UserScope userScope, Action<string, IScore[]> callback)
		{
			IScore[] scores = Ranked(leaderboardName).Skip(Math.Max(0, fromRank - 1)).Take(scoreCount).ToArray();
			callback(leaderboardName, scores);
		}

		public static void LoadLocalUserScore(string leaderboardName, Action<string, IScore> callback)
		{
			callback(leaderboardName, Ranked(leaderboardName).FirstOrDefault(s => s.userID == LocalPlayer));
		}

		public static void LoadFriends(Action<IUserProfile[]> callback)
		{
			callback(new IUserProfile[0]);
		}

		public static void UnlockAchievement(string achievementName)
		{
			Achievements.Add(achievementName);
			Engine.Print("GameServices: achievement " + achievementName + " unlocked");
		}

		public static void ShowLeaderboardUI()
		{
			Engine.Print("GameServices: leaderboards");
			foreach (string name in s_boards.Keys)
				PrintBoard(name);
		}

		public static void ShowLeaderboardUI(string leaderboardName)
		{
			PrintBoard(leaderboardName);
		}

		static void PrintBoard(string leaderboardName)
		{
			Engine.Print("GameServices: leaderboard " + leaderboardName);
			foreach (Score s in Ranked(leaderboardName))
				Engine.Print("\t" + s.userID + " " + s.value);
		}

		public static void ShowAchievementsUI()
		{
			Engine.Print("GameServices: achievements " + string.Join(", ", Achievements));
		}
	}
}
