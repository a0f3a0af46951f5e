using UnityEngine;
using UnityEngine.SceneManagement;

namespace Lorvanor.Bowling.Host
{
	/// <summary>
	/// What a player's device does for the game: starts it, finds what is on screen, taps and
	/// swipes. The example and the tests both drive the game through these.
	/// </summary>
	public static class Game
	{
		public const float FrameTime = 1f / 60f;

		/// <summary>Starts from the start-up scene and runs frames until the main menu has started.</summary>
		public static void Boot()
		{
			Scenes.Register();
			Engine.Start(Scenes.Startup);
			Engine.RunUntil(() => SceneManager.GetActiveScene().name == App.Constants.MainMenuScene, 5f, FrameTime);
			Engine.Frame(FrameTime);
		}

		public static T Find<T>() where T : Object
		{
			return (T)Object.FindObjectOfType(typeof(T));
		}

		public static LocationItemSelection Location(string name)
		{
			foreach (LocationItemSelection item in Object.FindObjectsOfType(typeof(LocationItemSelection)))
			{
				if (item.m_locationName == name)
					return item;
			}
			return null;
		}

		/// <summary>Taps a location in the main menu, and runs frames until its scene has started.</summary>
		public static void OpenLocation(string name)
		{
			Location(name).OnClick();
			Engine.Frame(FrameTime);
			Engine.Frame(FrameTime);
		}

		/// <summary>Closes the help popup if the first games opened it, and waits until the ball is ready.</summary>
		public static void ReadyToThrow()
		{
			CommonMenu menu = Find<InGameMenu>().m_commonMenu;
			if (menu.m_help.activeSelf)
				menu.OnHelpClose();
			Engine.Run(1.2f, FrameTime);
		}

		/// <summary>Where the ball is on screen: the camera looks straight at it.</summary>
		public static Vector2 BallOnScreen { get { return new Vector2(Screen.width / 2f, Screen.height / 2f); } }

		/// <summary>A press, a drag over the given time, and a release.</summary>
		public static void Swipe(Vector2 from, Vector2 to, float seconds)
		{
			Engine.MouseDown(from);
			Engine.Frame(FrameTime);
			int frames = System.Math.Max(1, (int)(seconds / FrameTime));
			for (int i = 1; i < frames; i++)
			{
				Engine.MouseDrag(from + (to - from) * ((float)i / frames));
				Engine.Frame(FrameTime);
			}
			Engine.MouseUp(to);
			Engine.Frame(FrameTime);
		}

		/// <summary>Runs frames until the round's result panel shows.</summary>
		public static bool PlayToResult(float maxSeconds)
		{
			InGameMenu menu = Find<InGameMenu>();
			return Engine.RunUntil(() => menu.resultLongPath.activeSelf, maxSeconds, FrameTime);
		}
	}
}
