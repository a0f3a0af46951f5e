// Stand-in for UnityEngine's runtime services: Time, Debug (to the console), Random, Screen,
// Application, SystemInfo and Input (set by the host through Engine each frame).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Security.Cryptography;
using System.Text;

namespace UnityEngine
{
	public static class Time
	{
		public static float time { get { return Engine.s_time; } }
		public static float deltaTime { get { return Engine.s_deltaTime; } }
		/// <summary>
		/// A fixed 0.02 that only engine code can read, whereas Unity's Time.fixedDeltaTime is
		/// public and settable, with 0.02 as its default.
		/// </summary>
		internal const float fixedDeltaTime = 0.02f;
	}

	public static class Debug
	{
		public static void Log(object message) { Engine.Print(message == null ? "Null" : message.ToString()); }
		public static void LogError(object message) { Engine.Print("Error: " + message); }
		internal static void LogException(Exception exception) { Engine.Print("Exception: " + exception); }
	}

	public static class Random
	{
		/// <summary>
		/// Seeded with 0, so each run gives the same numbers until InitState, whereas Unity seeds
		/// its generator differently at each start.
		/// </summary>
		static System.Random s_random = new System.Random(0);

		internal static void InitState(int seed) { s_random = new System.Random(seed); }

		/// <summary>The upper bound is left out.</summary>
		public static int Range(int min, int max) { return max <= min ? min : s_random.Next(min, max); }

		/// <summary>
		/// NextDouble stays below 1, so max is left out except by rounding, whereas Unity's float
		/// Range can return max.
		/// </summary>
		public static float Range(float min, float max) { return min + (float)s_random.NextDouble() * (max - min); }
	}

	public enum ScreenOrientation
	{
		Portrait = 1,
		PortraitUpsideDown = 2,
		LandscapeLeft = 3,
		LandscapeRight = 4,
		AutoRotation = 5
	}

	/// <summary>
	/// A portrait phone screen; a host may change its size, and set a safe area (origin bottom
	/// left) for a notched device; unset, it is the whole screen.
	/// </summary>
	public static class Screen
	{
		static Rect? s_safeArea;

		public static int width { get; set; }
		public static int height { get; set; }
		public static ScreenOrientation orientation { get; set; }
		public static Rect safeArea
		{
			get { return s_safeArea ?? new Rect(0, 0, width, height); }
			set { s_safeArea = value; }
		}

		internal static void Reset()
		{
			width = 720;
			height = 1280;
			orientation = ScreenOrientation.Portrait;
			s_safeArea = null;
		}

		static Screen() { Reset(); }
	}

	public enum SystemLanguage
	{
		Afrikaans, Arabic, Basque, Belarusian, Bulgarian, Catalan, Chinese, Czech, Danish, Dutch, English,
		Estonian, Faroese, Finnish, French, German, Greek, Hebrew, Hungarian, Icelandic, Indonesian,
		Italian, Japanese, Korean, Latvian, Lithuanian, Norwegian, Polish, Portuguese, Romanian, Russian,
		SerboCroatian, Slovak, Slovenian, Spanish, Swedish, Thai, Turkish, Ukrainian, Vietnamese,
		ChineseSimplified, ChineseTraditional, Unknown
	}

	public enum NetworkReachability
	{
		NotReachable,
		ReachableViaCarrierDataNetwork,
		ReachableViaLocalAreaNetwork
	}

	public static class Application
	{
		public static SystemLanguage systemLanguage { get { return Engine.Language; } }

		/// <summary>Nothing is opened here: the address is printed.</summary>
		public static void OpenURL(string url) { Engine.Print("OpenURL: " + url); }

		/// <summary>
		/// Nothing closes here: a flag is set and a line is printed, whereas Unity's Quit ends the
		/// player.
		/// </summary>
		public static void Quit()
		{
			Engine.QuitRequested = true;
			Engine.Print("Application.Quit");
		}

		internal static SystemLanguage MachineLanguage()
		{
			string english = CultureInfo.CurrentUICulture.Parent.EnglishName;
			SystemLanguage language;
			return Enum.TryParse(english, out language) ? language : SystemLanguage.Unknown;
		}
	}

	public static class SystemInfo
	{
		/// <summary>Derived from the machine's name, so it stays the same across starts.</summary>
		public static string deviceUniqueIdentifier
		{
			get
			{
				byte[] hash = SHA1.HashData(Encoding.UTF8.GetBytes(Environment.MachineName));
				return Convert.ToHexString(hash).ToLowerInvariant();
			}
		}
	}

	public enum TouchPhase
	{
		Began,
		Moved,
		Stationary,
		Ended,
		Canceled
	}

	public struct Touch
	{
		public Vector2 position;
		public TouchPhase phase;

		public Touch(Vector2 position, TouchPhase phase) { this.position = position; this.phase = phase; }
	}

	public enum KeyCode
	{
		None = 0,
		Escape = 27
	}

	/// <summary>Holds what the host set for the current frame; presses and releases last one frame.</summary>
	public static class Input
	{
		static Vector3 s_mousePosition;
		static bool s_down;
		static bool s_held;
		static bool s_up;
		internal static Touch[] s_touches = new Touch[0];
		internal static Vector3 s_acceleration;
		internal static readonly HashSet<KeyCode> s_keysDown = new HashSet<KeyCode>();

		public static Vector3 mousePosition { get { return s_mousePosition; } }
		public static Vector3 acceleration { get { return s_acceleration; } }
		public static int touchCount { get { return s_touches.Length; } }

		public static Touch GetTouch(int index) { return s_touches[index]; }
		/// <summary>
		/// Only button 0 can read as pressed; buttons 1 and 2, which Unity reports, always give
		/// false here.
		/// </summary>
		public static bool GetMouseButtonDown(int button) { return button == 0 && s_down; }
		public static bool GetMouseButton(int button) { return button == 0 && s_held; }
		public static bool GetMouseButtonUp(int button) { return button == 0 && s_up; }
		public static bool GetKeyDown(KeyCode key) { return s_keysDown.Contains(key); }

		internal static void Set(Vector2 point, bool down, bool held, bool up)
		{
			s_mousePosition = point;
			s_down = down;
			s_held = held;
			s_up = up;
		}

		internal static void EndFrame()
		{
			s_down = false;
			s_up = false;
			s_held = false;
			s_keysDown.Clear();
			s_touches = new Touch[0];
		}

		internal static void Reset()
		{
			EndFrame();
			s_mousePosition = Vector3.zero;
			s_acceleration = Vector3.zero;
		}
	}
}
