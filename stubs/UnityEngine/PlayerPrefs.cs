// Stand-in for UnityEngine.PlayerPrefs: keys and values kept in a text file, written on every
// change, so that a later start sees what an earlier one saved. The setting PLAYERPREFS_FILE
// names the file; without it the file is bowling-playerprefs.txt in the temporary folder.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace UnityEngine
{
	public static class PlayerPrefs
	{
		static readonly Dictionary<string, string> s_values = new Dictionary<string, string>();

		static PlayerPrefs() { Load(); }

		static string FilePath
		{
			get
			{
				string path = Environment.GetEnvironmentVariable("PLAYERPREFS_FILE");
				return string.IsNullOrEmpty(path) ? Path.Combine(Path.GetTempPath(), "bowling-playerprefs.txt") : path;
			}
		}

		/// <summary>Reads the file again; one "key TAB value" a line, tabs and breaks escaped.</summary>
		internal static void Load()
		{
			s_values.Clear();
			if (!File.Exists(FilePath))
				return;
			foreach (string line in File.ReadAllLines(FilePath, Encoding.UTF8))
			{
				int tab = line.IndexOf('\t');
				if (tab > 0)
					s_values[Unescape(line.Substring(0, tab))] = Unescape(line.Substring(tab + 1));
			}
		}

		static void Save()
		{
			StringBuilder text = new StringBuilder();
			foreach (KeyValuePair<string, string> pair in s_values)
				text.Append(Escape(pair.Key)).Append('\t').Append(Escape(pair.Value)).Append('\n');
			File.WriteAllText(FilePath, text.ToString(), new UTF8Encoding(false));
		}

		static string Escape(string s) { return s.Replace("\\", "\\\\").Replace("\t", "\\t").Replace("\n", "\\n"); }

		static string Unescape(string s)
		{
			StringBuilder result = new StringBuilder();
			for (int i = 0; i < s.Length; i++)
			{
				if (s[i] == '\\' && i + 1 < s.Length)
				{
					char next = s[++i];
					result.Append(next == 't' ? '\t' : next == 'n' ? '\n' : next);
				}
				else
				{
					result.Append(s[i]);
				}
			}
			return result.ToString();
		}

		public static bool HasKey(string key) { return s_values.ContainsKey(key); }

		public static int GetInt(string key, int defaultValue)
		{
			string value;
			int result;
			if (s_values.TryGetValue(key, out value) && int.TryParse(value, NumberStyles.Integer, CultureInfo.InvariantCulture, out result))
				return result;
			return defaultValue;
		}

		public static void SetInt(string key, int value)
		{
			s_values[key] = value.ToString(CultureInfo.InvariantCulture);
			Save();
		}

		public static string GetString(string key)
		{
			string value;
			return s_values.TryGetValue(key, out value) ? value : "";
		}

		public static void SetString(string key, string value)
		{
			s_values[key] = value;
			Save();
		}
	}
}
