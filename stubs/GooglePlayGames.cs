// Stand-in for the Google Play Games plug-in: a sign-in and leaderboard service that can't run here.
// Social (stubs/UnityEngine.cs) does the signing in and the posting.
using System;

namespace GooglePlayGames
{
    public class PlayGamesPlatform
    {
        public static bool DebugLogEnabled;

        public static void Activate() => Console.WriteLine("Play Games platform active");
    }
}
