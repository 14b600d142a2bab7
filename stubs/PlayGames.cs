// Stand-in for Play Games sign-in and achievements (GooglePlayGames, GooglePlayGames.BasicApi): it
// activates as the social platform and signs the local player out; the player's state lives in
// UnityEngine.Social.
namespace GooglePlayGames
{
    public class PlayGamesPlatform
    {
        public static bool DebugLogEnabled;
        public static PlayGamesPlatform Instance { get; } = new PlayGamesPlatform();

        public static PlayGamesPlatform Activate() => Instance;

        public void SignOut() => UnityEngine.Social.SignOut();
    }
}

namespace GooglePlayGames.BasicApi
{
    /// <summary> The scripts name this namespace; nothing of it is called. </summary>
    internal static class Unused { }
}
