// Stand-in for Unity's player (the engine can't be had here): the host's side, which Unity does
// itself. The start registers each scene's builder, opens the first scene and runs the frames.
// This API is the stand-in's own.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public static class Engine
    {
        static readonly Dictionary<string, Action> builders = new Dictionary<string, Action>();
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static string sceneName, sceneToLoad;
        internal static float frameTime, clock;

        /// <summary>
        /// The objects of the running scene.
        /// </summary>
        public static IEnumerable<GameObject> Objects => objects;

        public static void AddScene(string name, Action build) => builders[name] = build;

        /// <summary>
        /// Destroys every object of the running scene, then builds the named one.
        /// </summary>
        public static void Open(string name)
        {
            Unload();
            sceneName = name;
            builders[name]();
        }

        /// <summary>
        /// Takes an object that a builder made out of the scene, as a prefab asset.
        /// </summary>
        public static GameObject Asset(GameObject prefab)
        {
            objects.Remove(prefab);
            return prefab;
        }

        /// <summary>
        /// Runs one frame of that many seconds: Awake, Start, Update, then the due destroys and
        /// the scene that LoadScene asked for. Tells whether it built a scene.
        /// </summary>
        public static bool Frame(float seconds)
        {
            frameTime = seconds;
            foreach (var behaviour in Behaviours().Where(b => !b.awoken))
            {
                behaviour.awoken = true;
                behaviour.Call("Awake");
            }
            foreach (var behaviour in Behaviours().Where(b => b.enabled && !b.started))
            {
                behaviour.started = true;
                behaviour.Call("Start");
            }
            foreach (var behaviour in Behaviours().Where(b => b.enabled && b.started))
            {
                behaviour.Call("Update");
            }
            clock += Time.deltaTime;
            foreach (var due in objects.Where(o => o.dueTime <= clock).ToList())
            {
                due.Kill();
            }
            Input.fire1 = false;
            if (sceneToLoad != null)
            {
                var next = sceneToLoad;
                sceneToLoad = null;
                Open(next);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Closes the game: the running scene is destroyed and PlayerPrefs are saved.
        /// </summary>
        public static void Quit()
        {
            Unload();
            PlayerPrefs.Save();
        }

        static void Unload()
        {
            foreach (var obj in objects.ToList())
            {
                obj.Kill();
            }
        }

        static List<MonoBehaviour> Behaviours() =>
            objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();
    }
}
