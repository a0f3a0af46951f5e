// Stand-in for Master Audio: nothing is played; it keeps the mute state of the playlists and of
// each bus.
using System.Collections.Generic;

namespace DarkTonic.MasterAudio
{
	public class MasterAudio
	{
		static readonly HashSet<string> s_mutedBuses = new HashSet<string>();

		public static bool PlaylistsMuted { get; private set; }

		public static bool IsBusMuted(string busName) { return s_mutedBuses.Contains(busName); }

		public static void MuteAllPlaylists() { PlaylistsMuted = true; }

		public static void UnmuteAllPlaylists() { PlaylistsMuted = false; }

		public static void MuteBus(string busName) { s_mutedBuses.Add(busName); }

		public static void UnmuteBus(string busName, bool stopPlaylistIfSolo) { s_mutedBuses.Remove(busName); }

		internal static void Reset()
		{
			s_mutedBuses.Clear();
			PlaylistsMuted = false;
		}
	}
}
