// Stand-in for part of the Unity engine, not Unity itself (see Object.cs and README.md).
// Scenes are not files here: the host builds each one when sceneLoaded tells it.
using System.Linq;
using UnityEngine.Events;

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public int buildIndex { get; internal set; }
    }

    public enum LoadSceneMode
    {
        Single
    }

    public static class SceneManager
    {
        private static Scene activeScene;

        public static event UnityAction<Scene, LoadSceneMode> sceneLoaded;

        public static Scene GetActiveScene()
        {
            return activeScene;
        }

        /// <summary>
        /// Destroys every root object that is not kept, makes the scene active, and tells
        /// sceneLoaded, whose handler builds it.
        /// </summary>
        public static void LoadScene(int sceneBuildIndex)
        {
            foreach (GameObject go in Engine.objects.Where(o => o.transform.parent == null && !o.keptOnLoad).ToList())
            {
                Object.Destroy(go);
            }
            activeScene = new Scene { buildIndex = sceneBuildIndex };
            sceneLoaded?.Invoke(activeScene, LoadSceneMode.Single);
        }

        internal static void Reset()
        {
            activeScene = default;
            sceneLoaded = null;
        }
    }
}
