// A stand-in for the Unity engine's scene loading: there are no scene files, so a load is handed to the
// host through sceneLoaded, and the host builds or clears the objects.
using System;

namespace UnityEngine.SceneManagement {
    public enum LoadSceneMode { Single, Additive }

    public struct Scene {
        public string name { get; internal set; }
    }

    public static class SceneManager {
        public static event Action<Scene, LoadSceneMode> sceneLoaded;

        public static void LoadScene(string sceneName, LoadSceneMode mode) {
            sceneLoaded?.Invoke(new Scene { name = sceneName }, mode);
        }
    }
}
