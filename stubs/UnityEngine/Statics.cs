// Stand-in for the engine's static services: Time (follows EngineHost's frames), Input (values
// the host sets before a frame), Application (OpenURL / Quit write a line and are remembered),
// PlayerPrefs (in memory), Debug, Cursor, and the coroutine wait instructions.
using System;
using System.Collections.Generic;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public static class Time
    {
        public static float time { get; internal set; }
        public static float deltaTime { get; internal set; }
        public static int frameCount { get; internal set; }
    }

    public enum KeyCode { None, Escape }

    /// <summary>The host sets the pointer, presses, keys and axes before a frame.</summary>
    public static class Input
    {
        static bool down, up;
        static readonly HashSet<KeyCode> keys = new HashSet<KeyCode>();
        static readonly Dictionary<string, float> axes = new Dictionary<string, float>();

        public static Vector3 mousePosition { get; set; }

        /// <summary>The button goes down at the pointer: GetMouseButtonDown(0) is true for the next frame.</summary>
        public static void Press(Vector3 pointer) { mousePosition = pointer; down = true; }
        /// <summary>The button comes up at the pointer: GetMouseButtonUp(0) is true for the next frame.</summary>
        public static void Release(Vector3 pointer) { mousePosition = pointer; up = true; }
        public static void SetKey(KeyCode key, bool held) { if (held) keys.Add(key); else keys.Remove(key); }
        public static void SetAxis(string axis, float value) { axes[axis] = value; }

        public static bool GetMouseButtonDown(int button) { return button == 0 && down; }
        public static bool GetMouseButtonUp(int button) { return button == 0 && up; }
        public static bool GetKey(KeyCode key) { return keys.Contains(key); }
        public static float GetAxis(string axis) { return axes.TryGetValue(axis, out float v) ? v : 0f; }

        internal static void EndFrame() { down = false; up = false; }

        internal static void Clear()
        {
            EndFrame();
            keys.Clear();
            axes.Clear();
            mousePosition = Vector3.zero;
        }
    }

    public enum NetworkReachability { NotReachable, ReachableViaCarrierDataNetwork, ReachableViaLocalAreaNetwork }

    public static class Application
    {
        /// <summary>The last URL opened, and whether Quit was called.</summary>
        public static string lastOpenedURL { get; private set; }
        public static bool quitCalled { get; private set; }

        public static NetworkReachability internetReachability { get { return NetworkReachability.NotReachable; } }

        public static void OpenURL(string url)
        {
            lastOpenedURL = url;
            Console.WriteLine("OpenURL " + url);
        }

        public static void Quit()
        {
            quitCalled = true;
            Console.WriteLine("Application.Quit");
        }

        public static void LoadLevel(string name) { SceneManager.LoadScene(name); }
        public static void LoadLevel(int index) { SceneManager.LoadScene(index); }

        internal static void Clear() { lastOpenedURL = null; quitCalled = false; }
    }

    public static class PlayerPrefs
    {
        static readonly Dictionary<string, int> ints = new Dictionary<string, int>();

        public static int GetInt(string key, int defaultValue = 0) { return ints.TryGetValue(key, out int v) ? v : defaultValue; }
        public static void SetInt(string key, int value) { ints[key] = value; }
        public static void DeleteAll() { ints.Clear(); }
    }

    public static class Debug
    {
        public static void Log(object message) { Console.WriteLine(message); }
        public static void LogWarning(object message) { Console.WriteLine("Warning: " + message); }
        public static void LogError(object message) { Console.WriteLine("Error: " + message); }
    }

    public static class Cursor
    {
        public static bool visible { get; set; } = true;
    }

    public class YieldInstruction { }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float seconds;
        internal float until;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }
}
