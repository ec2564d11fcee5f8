// Replacement for the level-management asset: the argument that the running level was started
// with, and the player's lock state of each level.
using UnityEngine;

namespace MadLevelManager
{
	public static class MadLevel
	{
		// The string that the running level was started with, such as "level1".
		public static string arguments;
	}

	public static class MadLevelProfile
	{
		// Saved with the player's other values; a level never unlocked is locked.
		public static bool IsLocked(string levelName) { return PlayerPrefs.GetInt("unlocked " + levelName) == 0; }

		public static void SetLocked(string levelName, bool locked) { PlayerPrefs.SetInt("unlocked " + levelName, locked ? 0 : 1); }
	}
}
