// Stand-in for the engine's scene manager. A load is done at the end of the frame (the last
// request of a frame wins): every object not kept by DontDestroyOnLoad is destroyed, the active
// scene's name or build index is set, and sceneLoaded is raised so that the host can build the
// new scene's objects; there is no scene content here.
using System;

namespace UnityEngine.SceneManagement
{
    public enum LoadSceneMode { Single, Additive }

    public struct Scene
    {
        public string name { get; internal set; }
        public int buildIndex { get; internal set; }
    }

    public static class SceneManager
    {
        static Scene active = new Scene { name = "", buildIndex = -1 };
        static Scene? pending;

        public static event Action<Scene, LoadSceneMode> sceneLoaded;

        public static Scene GetActiveScene() { return active; }

        public static void LoadScene(string sceneName) { LoadScene(sceneName, LoadSceneMode.Single); }
        public static void LoadScene(string sceneName, LoadSceneMode mode) { pending = new Scene { name = sceneName, buildIndex = -1 }; }
        public static void LoadScene(int sceneBuildIndex) { LoadScene(sceneBuildIndex, LoadSceneMode.Single); }
        public static void LoadScene(int sceneBuildIndex, LoadSceneMode mode) { pending = new Scene { name = "", buildIndex = sceneBuildIndex }; }

        internal static void LoadPending()
        {
            if (pending == null) return;
            Scene next = pending.Value;
            pending = null;
            EngineHost.UnloadScene();
            active = next;
            Console.WriteLine("Scene loaded: " + (next.name != "" ? next.name : "index " + next.buildIndex));
            sceneLoaded?.Invoke(next, LoadSceneMode.Single);
        }

        internal static void Clear()
        {
            active = new Scene { name = "", buildIndex = -1 };
            pending = null;
            sceneLoaded = null;
        }
    }
}
