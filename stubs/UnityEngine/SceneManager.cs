// Stand-in for Unity's SceneManager: there are no scene files, so loading a scene clears the objects not kept by DontDestroyOnLoad.
using System;
using UnityEngine.Events;

namespace UnityEngine.Events
{
    public delegate void UnityAction<T0, T1>(T0 arg0, T1 arg1);
}

namespace UnityEngine.SceneManagement
{
    public enum LoadSceneMode
    {
        Single,
        Additive
    }

    public struct Scene
    {
        private readonly string m_Name;

        internal Scene(string name)
        {
            m_Name = name;
        }

        public string name
        {
            get { return m_Name; }
        }

        // Every root object of the stand-in's single scene, including those kept by DontDestroyOnLoad.
        public GameObject[] GetRootGameObjects()
        {
            return GameObject.s_Roots.ToArray();
        }
    }

    public static class SceneManager
    {
        internal const string FirstSceneName = "Main";
        private static string s_ActiveScene = FirstSceneName;

        public static event UnityAction<Scene, LoadSceneMode> sceneLoaded;

        public static Scene GetActiveScene()
        {
            return new Scene(s_ActiveScene);
        }

        // Immediate (Unity loads on the next frame).
        public static void LoadScene(string sceneName)
        {
            foreach (GameObject root in GameObject.s_Roots.ToArray())
            {
                if (!root.m_Kept)
                {
                    Object.Destroy(root);
                }
            }
            // Any scene name is accepted without a check, whereas Unity refuses to load a scene
            // that is not in the build settings and logs an error instead.
            s_ActiveScene = sceneName;
            UnityAction<Scene, LoadSceneMode> handlers = sceneLoaded;
            if (handlers == null)
            {
                return;
            }
            foreach (Delegate handler in handlers.GetInvocationList())
            {
                try
                {
                    ((UnityAction<Scene, LoadSceneMode>)handler)(GetActiveScene(), LoadSceneMode.Single);
                }
                catch (Exception e)
                {
                    EngineLoop.LogException(e);
                }
            }
        }

        internal static void Reset()
        {
            s_ActiveScene = FirstSceneName;
        }
    }
}
