// Stand-in for Unity's UnityEngine (the engine can't be had here): the base classes of objects and
// behaviours, with only what the game's scripts call.
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        /// <summary>
        /// Removes obj t seconds of game time from now, at the end of that frame; a later call never
        /// puts it off.
        /// </summary>
        public static void Destroy(GameObject obj, float t = 0)
        {
            if (Engine.clock + t < obj.dueTime)
            {
                obj.dueTime = Engine.clock + t;
            }
        }

        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
        {
            var copy = new GameObject(original.name + "(Clone)");
            foreach (var component in original.components)
            {
                if (!(component is Transform))
                {
                    copy.Attach((Component)component.MemberwiseClone());
                }
            }
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            return copy;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started;

        /// <summary>
        /// Calls the message by name, as the engine calls Awake, Start, Update and OnDestroy.
        /// </summary>
        internal void Call(string message, object value = null)
        {
            var method = GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            method?.Invoke(this, method.GetParameters().Length == 0 ? null : new[] { value });
        }
    }
}
