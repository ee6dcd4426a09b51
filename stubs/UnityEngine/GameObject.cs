// Stand-in for Unity: UnityEngine.GameObject. A new one is live in the scene, as in Unity.
using System.Collections.Generic;

namespace UnityEngine
{
    public class GameObject : Object
    {
        public string tag = "Untagged";
        public readonly Transform transform;
        internal readonly List<Component> components = new List<Component>();
        internal bool destroyed, ended;
        internal readonly int id = count++;
        private static int count;
        private bool active = true;

        public GameObject(string name = "GameObject")
        {
            this.name = name;
            transform = Attach(new Transform());
            Host.live.Add(this);
        }

        public bool activeSelf => active;

        public void SetActive(bool value)
        {
            active = value;
        }

        public T GetComponent<T>()
        {
            return (T)(object)GetComponent(typeof(T));
        }

        public Component GetComponent(System.Type type)
        {
            return components.Find(type.IsInstanceOfType);
        }

        /// <summary>
        /// Unity calls Awake and OnEnable during AddComponent on an active object; this stub only
        /// attaches, and Start runs later from Host.Step.
        /// </summary>
        public T AddComponent<T>() where T : Component, new()
        {
            return Attach(new T());
        }

        public Component AddComponent(System.Type type)
        {
            return Attach((Component)System.Activator.CreateInstance(type));
        }

        internal T Attach<T>(T component) where T : Component
        {
            component.gameObject = this;
            components.Add(component);
            return component;
        }
    }
}
