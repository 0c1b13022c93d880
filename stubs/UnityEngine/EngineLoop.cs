// Stand-in for Unity's player loop (not a Unity API): the Player example and tests call RunFrame to play one frame.
using System;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public static class EngineLoop
    {
        // Advances the clock, runs Start (once) and Update of each enabled script on an active object, then the coroutines.
        public static void RunFrame(float deltaSeconds)
        {
            Time.deltaTime = deltaSeconds;
            Time.time += deltaSeconds;
            Time.frameCount++;
            MonoBehaviour[] live = MonoBehaviour.s_Live.ToArray();
            foreach (MonoBehaviour behaviour in live)
            {
                behaviour.RunStart();
            }
            foreach (MonoBehaviour behaviour in live)
            {
                behaviour.RunUpdate();
            }
            Coroutine.StepAll();
        }

        // For tests: destroys every root object (kept ones too) and resets the clock, coroutines, caches and scene.
        public static void Reset()
        {
            foreach (GameObject root in GameObject.s_Roots.ToArray())
            {
                Object.Destroy(root);
            }
            GameObject.s_Roots.Clear();
            MonoBehaviour.s_Live.Clear();
            Coroutine.s_Running.Clear();
            Time.time = 0f;
            Time.deltaTime = 0f;
            Time.frameCount = 0;
            Resources.ClearCache();
            lock (Application.openedURLs)
            {
                Application.openedURLs.Clear();
            }
            SceneManager.Reset();
        }

        // A script's exception is logged, as Unity does, and the frame goes on.
        internal static void LogException(Exception e)
        {
            Debug.LogError(e.GetType().Name + ": " + e.Message + "\n" + e.StackTrace);
        }
    }
}
