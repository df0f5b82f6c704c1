// Stand-in for Unity's UnityEngine.GameObject (the engine can't be had here).
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal float dueTime = float.PositiveInfinity;
        bool activeSelf = true;

        /// <summary>
        /// Makes an active object in the scene that is running or being built.
        /// </summary>
        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            Engine.objects.Add(this);
        }

        public Transform transform { get; }
        public GameObject gameObject => this;
        public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        /// <summary>
        /// An active object of the running scene with that name, or null.
        /// </summary>
        public static GameObject Find(string name) => Engine.objects.FirstOrDefault(o => o.name == name && o.activeInHierarchy);

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

        public Component AddComponent(Type componentType) => Attach((Component)Activator.CreateInstance(componentType));

        internal Component Attach(Component component)
        {
            component.gameObject = this;
            if (component is MonoBehaviour behaviour)
            {
                behaviour.awoken = behaviour.started = false;
            }
            components.Add(component);
            return component;
        }

        public void SetActive(bool value) => activeSelf = value;

        /// <summary>
        /// Calls the method on every behaviour of this object that has it.
        /// </summary>
        public void SendMessage(string methodName, object value)
        {
            foreach (var behaviour in components.OfType<MonoBehaviour>().ToList())
            {
                behaviour.Call(methodName, value);
            }
        }

        internal void Kill()
        {
            if (!Engine.objects.Remove(this))
            {
                return;
            }
            foreach (var behaviour in components.OfType<MonoBehaviour>().Where(b => b.awoken))
            {
                behaviour.Call("OnDestroy");
            }
        }
    }
}
