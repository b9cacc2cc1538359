// Stand-in for Steamworks (not Steam itself): SteamManager and SteamUserStats as src/ calls them,
// keeping achievements in memory for the run. No Steam client is reached.
using System.Collections.Generic;

namespace Steamworks
{
    public static class SteamUserStats
    {
        private static readonly HashSet<string> achieved = new HashSet<string>();

        public static bool RequestCurrentStats() => true;

        // Every achievement name is known here; it reads as unlocked once set.
        public static bool GetAchievement(string name, out bool unlocked)
        {
            unlocked = achieved.Contains(name);
            return true;
        }

        public static bool SetAchievement(string name)
        {
            achieved.Add(name);
            return true;
        }

        // Nothing to upload to: what is set is already kept.
        public static bool StoreStats() => true;

        public static bool ResetAllStats(bool achievementsToo)
        {
            if (achievementsToo) achieved.Clear();
            return true;
        }
    }
}

/// <summary>Reports the Steam API as started, as the Steam glue script of a Unity project does once SteamAPI.Init succeeds.</summary>
public static class SteamManager
{
    public static bool Initialized => true;
}
