// Stand-in for UnityEngine.RemoteSettings: the values come from a local file of "KEY value" (or
// "KEY=value") lines that the setting REMOTE_SETTINGS_FILE names. Once the game has attached its
// Updated handler, the next frame reads the file and raises Updated; with no file set, no update
// ever comes and the game keeps its defaults.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace UnityEngine
{
	public static class RemoteSettings
	{
		public delegate void UpdatedEventHandler();

		static UpdatedEventHandler s_updated;
		static bool s_pending;
		static readonly Dictionary<string, string> s_values = new Dictionary<string, string>();

		public static event UpdatedEventHandler Updated
		{
			add
			{
				s_updated += value;
				s_pending = true;
			}
			remove { s_updated -= value; }
		}

		internal static void Tick()
		{
			if (!s_pending)
				return;
			s_pending = false;
			string path = Environment.GetEnvironmentVariable("REMOTE_SETTINGS_FILE");
			if (string.IsNullOrEmpty(path) || !File.Exists(path))
				return;
			s_values.Clear();
			foreach (string raw in File.ReadAllLines(path))
			{
				string line = raw.Trim();
				if (line.Length == 0 || line.StartsWith("#"))
					continue;
				int cut = line.IndexOfAny(new[] { '=', ' ', '\t' });
				if (cut > 0)
					s_values[line.Substring(0, cut).Trim()] = line.Substring(cut + 1).Trim();
			}
			if (s_updated != null)
				s_updated();
		}

		internal static void Reset()
		{
			s_updated = null;
			s_pending = false;
			s_values.Clear();
		}

		public static int GetInt(string key, int defaultValue)
		{
			string value;
			int result;
			return s_values.TryGetValue(key, out value) && int.TryParse(value, NumberStyles.Integer, CultureInfo.InvariantCulture, out result) ? result : defaultValue;
		}

		public static float GetFloat(string key, float defaultValue)
		{
			string value;
			float result;
			return s_values.TryGetValue(key, out value) && float.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out result) ? result : defaultValue;
		}

		public static bool GetBool(string key, bool defaultValue)
		{
			string value;
			bool result;
			return s_values.TryGetValue(key, out value) && bool.TryParse(value, out result) ? result : defaultValue;
		}

		public static string GetString(string key, string defaultValue)
		{
			string value;
			return s_values.TryGetValue(key, out value) ? value : defaultValue;
		}
	}
}
