// Stand-in for the platform's game services (sign-in, leaderboards, saved games in the cloud): a
// local player signs in at once, leaderboards are printed, and cloud saves are files in a folder
// "cloud" under the data folder. Callbacks come back at once.
using System;
using System.IO;
using UnityEngine;

namespace GameServices
{
    public static class GameService
    {
        public static bool IsSignedIn { get; private set; }

        public static void SignIn(Action<bool> done)
        {
            IsSignedIn = true;
            Console.WriteLine("[game service] signed in as the local player");
            done(true);
        }

        public static void ShowLeaderboard(string leaderboardId)
        {
            Console.WriteLine("[game service] leaderboard " + leaderboardId + (IsSignedIn ? "" : ": not signed in"));
        }

        private static string PathOf(string name)
        {
            string dir = Path.Combine(Application.persistentDataPath, "cloud");
            Directory.CreateDirectory(dir);
            return Path.Combine(dir, name);
        }

        public static void SaveGame(string name, string data, Action<bool> done)
        {
            if (IsSignedIn)
                File.WriteAllText(PathOf(name), data);
            Console.WriteLine("[game service] save " + name + (IsSignedIn ? ": saved" : ": not signed in"));
            done(IsSignedIn);
        }

        public static void LoadGame(string name, Action<bool, string> done)
        {
            bool found = IsSignedIn && File.Exists(PathOf(name));
            Console.WriteLine("[game service] load " + name + (found ? ": loaded" : ": nothing saved"));
            done(found, found ? File.ReadAllText(PathOf(name)) : null);
        }
    }
}
