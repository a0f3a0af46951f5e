/*
 * Boots the game, opens the beach location and lists the alley sections of the built level, then
 * swipes from the ball's screen point 300 units up along screen y over 0.2 seconds. It steps
 * frames, printing each change of the pin banner or top bar and each time the strike banner
 * appears, until the result panel is active, and then prints the result labels.
 */
using System;
using UnityEngine;

namespace Lorvanor.Bowling.Host
{
	/// <summary>
	/// Starts the game from StartupScript as Unity would, goes on from the main menu to the beach,
	/// plays one round with a straight swipe, and prints what the round showed.
	/// </summary>
	public static class Program
	{
		public static int Main(string[] args)
		{
			Game.Boot();
			Console.WriteLine("== Loaded: " + UnityEngine.SceneManagement.SceneManager.GetActiveScene().name);

			Game.OpenLocation(LocationItemSelection.Constants.BeachLocation);
			AlleySectionGroup level = Game.Find<AlleySectionGroup>();
			Console.WriteLine("== Level built: " + level.name);
			foreach (AlleySection section in level.GetComponentsInChildren<AlleySection>())
				Console.WriteLine("   " + section.name + ": alley " + section.m_alley.name + ", pins " + section.m_pinSet.name);

			Game.ReadyToThrow();
			Game.Swipe(Game.BallOnScreen, Game.BallOnScreen + new Vector2(0, 300), 0.2f);
			InGameMenu menu = Game.Find<InGameMenu>();
			UILabel pinBanner = menu.pinCountScript.countGroup.GetComponentInChildren<UILabel>();
			Transform strikeBanner = menu.strikeScript.graphic.transform;
			string shown = pinBanner.text + "/" + menu.topBarScript.pinCount.text;
			bool strikeUp = false;
			// Each pass steps one frame of Game.FrameTime, and t counts simulated seconds; past 60
			// seconds without the result panel, the run exits with code 1.
			for (float t = 0; !menu.resultLongPath.activeSelf; t += Game.FrameTime)
			{
				if (t > 60f)
				{
					Console.WriteLine("== The round did not end");
					return 1;
				}
				Engine.Frame(Game.FrameTime);
				string now = pinBanner.text + "/" + menu.topBarScript.pinCount.text;
				if (now != shown)
					Console.WriteLine("== Banner: " + pinBanner.text + " pins down; top bar " + menu.topBarScript.pinCount.text);
				shown = now;
				// Prints only on the rise: when the strike graphic's x scale turns positive, the
				// flag flips to true and a line prints; when the scale drops back to zero, the
				// flag flips to false and the && stops the print.
				if (strikeBanner.localScale.x > 0 != strikeUp && (strikeUp = !strikeUp))
					Console.WriteLine("== Banner: STRIKE; top bar " + menu.topBarScript.pinCount.text);
			}
			ResultLongPathScript result = menu.resultLongPath.GetComponent<ResultLongPathScript>();
			Console.WriteLine("== Round over");
			Console.WriteLine("   top bar total: " + menu.topBarScript.pinCount.text);
			Console.WriteLine("   result: " + result.titleText.text + ", total pins " + result.totalPinText.text
				+ ", strikes " + result.strikeText.text + ", score " + result.yourScoreText.text
				+ ", best before " + result.yourHighestScoreText.text + ", top player " + result.topPlayerScoreText.text);
			return 0;
		}
	}
}
