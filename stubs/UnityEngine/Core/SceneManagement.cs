// Plain stand-in for the game engine, written for this project (draws nothing): scenes. There are no
// scene files: loading a scene destroys the objects not kept with DontDestroyOnLoad, then runs the
// builder the start program registered for that scene name (EngineLoop-style stand-in-only API:
// SceneManager.RegisterSceneBuilder), and raises sceneLoaded.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine.SceneManagement
{
    /// <summary>
    /// Loads scenes as deferred calls on the engine loop that destroy non-persistent root objects,
    /// run the builder registered for the scene name and raise the scene events.
    /// </summary>
    public enum LoadSceneMode { Single = 0, Additive = 1 }

    public struct Scene : IEquatable<Scene>
    {
        internal int m_handle;
        internal string m_name;

        public string name { get { return m_name ?? ""; } set { m_name = value; } }
        /// <summary>
        /// This stub builds a fixed path from the name, unlike Unity, which gives the real asset
        /// path of the scene.
        /// </summary>
        public string path { get { return "Assets/Scenes/" + name + ".unity"; } }
        public bool isLoaded { get { return m_handle != 0; } }
        public bool IsValid() { return m_handle != 0; }
        public int handle { get { return m_handle; } }

        public GameObject[] GetRootGameObjects()
        {
            // This stub returns every live parentless object, whatever scene it belongs to; Unity
            // returns only the root objects of this scene.
            return GameObject.s_scene.Where(g => !Object.IsNull(g) && g.m_transform.m_parent == null).ToArray();
        }

        public void GetRootGameObjects(List<GameObject> rootGameObjects)
        {
            rootGameObjects.Clear();
            rootGameObjects.AddRange(GetRootGameObjects());
        }

        public static bool operator ==(Scene a, Scene b) { return a.m_handle == b.m_handle; }
        public static bool operator !=(Scene a, Scene b) { return a.m_handle != b.m_handle; }
        public override bool Equals(object o) { return o is Scene s && s == this; }
        public bool Equals(Scene s) { return s == this; }
        public override int GetHashCode() { return m_handle; }
    }

    public static class SceneManager
    {
        static Scene s_active = new Scene { m_handle = 1, m_name = "Boot" };
        static int s_nextHandle = 2;
        static readonly Dictionary<string, Action> s_builders = new Dictionary<string, Action>();
        /// <summary>Stand-in only: scene names in build order (index = build index).</summary>
        public static readonly List<string> BuildScenes = new List<string>();

        public static event Action<Scene, LoadSceneMode> sceneLoaded;
        public static event Action<Scene> sceneUnloaded;
        public static event Action<Scene, Scene> activeSceneChanged;

        /// <summary>Stand-in only: code that creates a scene's root objects when the scene is loaded.</summary>
        public static void RegisterSceneBuilder(string sceneName, Action build) { s_builders[sceneName] = build; }

        /// <summary>Stand-in only: names the first (already open) scene.</summary>
        public static void SetStartScene(string name) { s_active.m_name = name; }

        internal static int BuildIndexOf(string name) { return BuildScenes.IndexOf(name); }
        public static Scene GetActiveScene() { return s_active; }

        public static void LoadScene(int sceneBuildIndex) { LoadScene(NameOf(sceneBuildIndex)); }
        public static void LoadScene(int sceneBuildIndex, LoadSceneMode mode) { LoadScene(NameOf(sceneBuildIndex), mode); }
        public static void LoadScene(string sceneName) { LoadScene(sceneName, LoadSceneMode.Single); }

        public static void LoadScene(string sceneName, LoadSceneMode mode)
        {
            var op = LoadSceneAsync(sceneName, mode);
        }

        static string NameOf(int index) { return index >= 0 && index < BuildScenes.Count ? BuildScenes[index] : "Scene" + index; }

        public static AsyncOperation LoadSceneAsync(int sceneBuildIndex) { return LoadSceneAsync(NameOf(sceneBuildIndex)); }
        public static AsyncOperation LoadSceneAsync(int sceneBuildIndex, LoadSceneMode mode) { return LoadSceneAsync(NameOf(sceneBuildIndex), mode); }
        public static AsyncOperation LoadSceneAsync(string sceneName) { return LoadSceneAsync(sceneName, LoadSceneMode.Single); }

        public static AsyncOperation LoadSceneAsync(string sceneName, LoadSceneMode mode)
        {
            // The scene change takes place at the start of the next frame, as in the engine.
            bool done = false;
            var op = new AsyncOperation(() => done);
            EngineLoop.Post(() =>
            {
                DoLoad(sceneName, mode);
                done = true;
            });
            return op;
        }

        static void DoLoad(string sceneName, LoadSceneMode mode)
        {
            var old = s_active;
            if (mode == LoadSceneMode.Single)
            {
                foreach (var go in GameObject.s_scene.ToArray())
                    if (!Object.IsNull(go) && go.m_transform.m_parent == null && !go.m_dontDestroyOnLoad) go.DestroyNow();
                sceneUnloaded?.Invoke(old);
                s_active = new Scene { m_handle = s_nextHandle++, m_name = sceneName };
                Time.LevelLoaded();
            }
            if (s_builders.TryGetValue(sceneName, out var build)) build();
            sceneLoaded?.Invoke(mode == LoadSceneMode.Single ? s_active : new Scene { m_handle = s_nextHandle++, m_name = sceneName }, mode);
            if (mode == LoadSceneMode.Single) activeSceneChanged?.Invoke(old, s_active);
            LifeCycle.Broadcast("OnLevelWasLoaded", Math.Max(0, BuildIndexOf(sceneName)));
        }

        /// <summary>
        /// Both overloads unload nothing and return a new operation, whereas Unity unloads the
        /// given scene and raises sceneUnloaded.
        /// </summary>
        public static AsyncOperation UnloadSceneAsync(string sceneName) { return new AsyncOperation(); }
        public static AsyncOperation UnloadSceneAsync(Scene scene) { return new AsyncOperation(); }
    }
}
