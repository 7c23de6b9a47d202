// Stand-in for the Unity engine (UnityEngine) and its UI (UnityEngine.UI): a host that can't run
// here. Only the members that src/ and example/ call; the example does the rest of Unity's part.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class GameObject
    {
        public string name;
        internal readonly GameObject parent;
        internal readonly List<Component> components = new List<Component>();

        /// <summary>
        /// The second argument makes the parent here. Unity's constructor takes component types
        /// instead and parents through the Transform.
        /// </summary>
        public GameObject(string name, GameObject parent = null)
        {
            this.name = name;
            this.parent = parent;
        }

        public bool activeSelf { get; private set; } = true;
        public bool activeInHierarchy => activeSelf && (parent == null || parent.activeInHierarchy);

        public void SetActive(bool value) => activeSelf = value;

        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            components.Add(component);
            return component;
        }
    }

    public class Component
    {
        public GameObject gameObject { get; internal set; }
        public string name => gameObject.name;

        public T GetComponent<T>() => gameObject.components.OfType<T>().FirstOrDefault();

        public T GetComponentInParent<T>()
        {
            for (var owner = gameObject; owner != null; owner = owner.parent)
            {
                var found = owner.components.OfType<T>().FirstOrDefault();
                if (found != null) return found;
            }
            return default;
        }
    }

    public class MonoBehaviour : Component
    {
        /// <summary>Runs the coroutine through to its end.</summary>
        public void StartCoroutine(IEnumerator routine)
        {
            // The coroutine runs to its end inside this call, ignoring what it yields. Unity
            // instead resumes it across frames.
            while (routine.MoveNext()) { }
        }
    }

    public class Sprite { }

    public class WaitForEndOfFrame { }

    public static class Debug
    {
        public static void Log(object message) => Console.Error.WriteLine(message);
    }

    public static class SleepTimeout
    {
        public const int NeverSleep = -1;
    }

    public static class Screen
    {
        public static int sleepTimeout;
    }

    public static class Random
    {
        static readonly System.Random random = new System.Random();

        public static int Range(int minInclusive, int maxExclusive) => random.Next(minInclusive, maxExclusive);
    }

    /// <summary>Keeps its floats in memory for as long as the game runs.</summary>
    public static class PlayerPrefs
    {
        /// <summary>
        /// The values are kept only in memory and are lost when the process ends, whereas Unity
        /// stores them on disk.
        /// </summary>
        static readonly Dictionary<string, float> floats = new Dictionary<string, float>();

        public static float GetFloat(string key, float defaultValue = 0) => floats.TryGetValue(key, out var value) ? value : defaultValue;

        public static void SetFloat(string key, float value) => floats[key] = value;
    }

    /// <summary>The host sets deltaTime for each frame.</summary>
    public static class Time
    {
        /// <summary>
        /// deltaTime can be assigned here, while it is read-only in Unity.
        /// </summary>
        public static float deltaTime;
        public static float timeScale = 1;
    }

    public static class Application
    {
        /// <summary>Raised by Quit, so that the host ends the game.</summary>
        public static event Action quitting;

        /// <summary>
        /// Quit only raises quitting and ends nothing itself, while Unity closes the player.
        /// </summary>
        public static void Quit() => quitting?.Invoke();

        public static void OpenURL(string url) => Console.WriteLine("Opening " + url);
    }

    /// <summary>Stand-in for sign-in and leaderboards (Google Play Games behind Unity's Social API).</summary>
    public static class Social
    {
        public static SocialPlatforms.LocalUser localUser { get; } = new SocialPlatforms.LocalUser();

        public static void ReportScore(long score, string board, Action<bool> callback)
        {
            Console.WriteLine("Score " + score + " posted to leaderboard " + board);
            callback(true);
        }

        public static void ShowLeaderboardUI() => Console.WriteLine("Leaderboard shown");
    }
}

namespace UnityEngine.SocialPlatforms
{
    public class LocalUser
    {
        public bool authenticated { get; private set; }

        public void Authenticate(Action<bool> callback)
        {
            authenticated = true;
            Console.WriteLine("Local player signed in");
            callback(true);
        }
    }
}

namespace UnityEngine.UI
{
    public class Text : MonoBehaviour
    {
        public string text = string.Empty;
    }

    public class Button : MonoBehaviour
    {
        public bool interactable = true;
    }

    public class Image : MonoBehaviour
    {
        public Sprite sprite;
    }
}
