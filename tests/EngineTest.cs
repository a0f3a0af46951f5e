using System;
using System.IO;
using System.Linq;
using EasyMobile;
using Lorvanor.Bowling.Host;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Lorvanor.Bowling.Tests
{
	/// <summary>
	/// Each test starts from a clean engine with its own PlayerPrefs file and no settings; the
	/// billing stand-in forgets what earlier tests bought.
	/// </summary>
	public abstract class EngineTest : IDisposable
	{
		protected readonly string PrefsFile = Path.Combine(Path.GetTempPath(), "bowling-test-" + Guid.NewGuid() + ".txt");

		protected EngineTest()
		{
			Environment.SetEnvironmentVariable("PLAYERPREFS_FILE", PrefsFile);
			Environment.SetEnvironmentVariable("ONLINE_CHECK_URL", null);
			Environment.SetEnvironmentVariable("REMOTE_SETTINGS_FILE", null);
			InAppPurchasing.ClearBoughtForTest();
			Engine.Reset();
		}

		public void Dispose()
		{
			Engine.Reset();
			File.Delete(PrefsFile);
		}

		/// <summary>A fresh start of the game on the same device.</summary>
		protected static void Restart()
		{
			Engine.Reset();
			Game.Boot();
		}

		/// <summary>Boots and opens the beach, past the help popup, with the ball ready.</summary>
		protected static InGameMenu OpenBeach()
		{
			Game.Boot();
			Game.OpenLocation(LocationItemSelection.Constants.BeachLocation);
			Game.ReadyToThrow();
			return Game.Find<InGameMenu>();
		}

		protected static bool Logged(string text)
		{
			return Engine.Log.Any(line => line.Contains(text));
		}
	}
}
