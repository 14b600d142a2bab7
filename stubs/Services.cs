// Stand-in for Unity's static services (UnityEngine): input set by the host, time, PlayerPrefs in
// memory, Application, quality, screen, WWW with no network, and Social with its local user. Outside
// effects print one line each through Engine.Print.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.SocialPlatforms;

namespace UnityEngine
{
    /// <summary>
    /// Holds input, time, saved keys, quality and sign-in state as static fields that the host sets
    /// or reads back. Unlike Unity, nothing here touches a device, disk or network, and sign-in
    /// answers at once.
    /// </summary>
    public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

    public struct Touch
    {
        public Vector2 position;
        public TouchPhase phase;
    }

    public class Gyroscope
    {
        public bool enabled;
        public Vector3 rotationRateUnbiased;
    }

    /// <summary> Input as the host sets it: touches, tilt, gyroscope, pointer. </summary>
    public static class Input
    {
        public static Touch[] touches = new Touch[0];
        public static Vector3 acceleration;
        public static Gyroscope gyro = new Gyroscope();
        public static Vector3 mousePosition;

        public static int touchCount => touches.Length;
        public static Touch GetTouch(int index) => touches[index];

        internal static void Reset()
        {
            touches = new Touch[0];
            acceleration = Vector3.zero;
            gyro = new Gyroscope();
            mousePosition = Vector3.zero;
        }
    }

    public static class Time
    {
        internal static double now;
        public static float time => (float)now;
        public static float deltaTime;
        public static float fixedDeltaTime = 0.02f;
        public static float timeScale = 1f;

        internal static void Reset()
        {
            now = 0;
            deltaTime = 0;
            timeScale = 1f;
        }
    }

    /// <summary> Saved keys, in memory for the run of the program. </summary>
    public static class PlayerPrefs
    {
        static readonly SortedDictionary<string, object> keys = new SortedDictionary<string, object>();

        public static IEnumerable<KeyValuePair<string, object>> All => keys.ToList();
        public static int GetInt(string key) => keys.TryGetValue(key, out var v) && v is int i ? i : 0;
        public static float GetFloat(string key) => keys.TryGetValue(key, out var v) && v is float f ? f : 0f;
        public static void SetInt(string key, int value) => keys[key] = value;
        public static void SetFloat(string key, float value) => keys[key] = value;
        public static void DeleteKey(string key) => keys.Remove(key);
        public static void DeleteAll() => keys.Clear();
    }

    public static class Application
    {
        public static void OpenURL(string url) => Engine.Print("URL opened: " + url);
        /// <summary>
        /// Unity closes the player here; this stub only prints and raises QuitRequested, and frames
        /// keep running until the host stops calling them.
        /// </summary>
        public static void Quit()
        {
            Engine.Print("quit");
            Engine.QuitRequested = true;
        }
    }

    public static class QualitySettings
    {
        static int level;
        public static int GetQualityLevel() => level;
        public static void SetQualityLevel(int index, bool applyExpensiveChanges) => level = index;
    }

    public static class SleepTimeout
    {
        public const int NeverSleep = -1;
    }

    public static class Screen
    {
        public static int sleepTimeout;
    }

    /// <summary> No network here: done at once, with an error. </summary>
    public class WWW
    {
        public string error = "no network on this machine";
        public bool isDone => true;
        public WWW(string url) { }
        public void Dispose() { }
    }

    /// <summary> The social platform that Play Games fills: sign-in, achievements, scores. </summary>
    public static class Social
    {
        internal class LocalUser : ILocalUser
        {
            public bool authenticated { get; internal set; }
            public void Authenticate(Action<bool> callback)
            {
                authenticated = SignInAnswer;
                Engine.Print(authenticated ? "signed in" : "sign-in failed");
                callback(authenticated);
            }
        }

        static LocalUser user = new LocalUser();
        /// <summary> What a sign-in answers; a test may make it fail. </summary>
        public static bool SignInAnswer = true;
        public static readonly HashSet<string> Unlocked = new HashSet<string>();
        public static readonly List<(string board, long score)> Scores = new List<(string, long)>();

        public static ILocalUser localUser => user;

        internal static void SignOut()
        {
            user.authenticated = false;
            Engine.Print("signed out");
        }

        public static void ReportProgress(string achievementID, double progress, Action<bool> callback)
        {
            if (user.authenticated && progress >= 100.0 && Unlocked.Add(achievementID)) Engine.Print("achievement unlocked: " + achievementID);
            callback(user.authenticated);
        }

        public static void ReportScore(long score, string board, Action<bool> callback)
        {
            if (user.authenticated)
            {
                Scores.Add((board, score));
                Engine.Print($"score reported: {score} to {board}");
            }
            callback(user.authenticated);
        }

        public static void ShowAchievementsUI() => Engine.Print("achievements screen opened");
        public static void ShowLeaderboardUI() => Engine.Print("leaderboard opened");

        internal static void Reset()
        {
            user = new LocalUser();
            SignInAnswer = true;
            Unlocked.Clear();
            Scores.Clear();
        }
    }
}

namespace UnityEngine.SocialPlatforms
{
    public interface ILocalUser
    {
        bool authenticated { get; }
        void Authenticate(Action<bool> callback);
    }
}
