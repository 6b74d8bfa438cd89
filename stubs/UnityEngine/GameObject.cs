// Stand-in for part of the Unity engine, not Unity itself (see Object.cs and README.md).
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool keptOnLoad;
        private bool active = true;

        public GameObject(string name)
        {
            this.name = name;
            Attach(new Transform());
            Engine.objects.Add(this);
        }

        public string tag { get; set; } = "Untagged";

        public Transform transform { get; private set; }

        public GameObject gameObject => this;

        public bool activeSelf => active;

        public bool activeInHierarchy =>
            active && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        /// <summary>
        /// The live, active object of that name, or null.
        /// </summary>
        public static GameObject Find(string name)
        {
            return Engine.objects.FirstOrDefault(go => go.name == name && go.activeInHierarchy);
        }

        /// <summary>
        /// Activating wakes the scripts that have not woken yet, as in Unity.
        /// </summary>
        public void SetActive(bool value)
        {
            active = value;
            Engine.Awaken(this);
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        /// <summary>
        /// Adds the component; a script's Awake runs at once when this object is active, else when
        /// it is activated. A RectTransform takes the place of the Transform.
        /// </summary>
        public Component AddComponent(Type componentType)
        {
            Component component = (Component)Activator.CreateInstance(componentType);
            Attach(component);
            Engine.Awaken(this);
            return component;
        }

        public T GetComponent<T>()
        {
            return components.OfType<T>().FirstOrDefault();
        }

        /// <summary>
        /// Calls the method of that name on each script of this object, private ones too. A method
        /// declared without the parameter is called without the value.
        /// </summary>
        public void SendMessage(string methodName, object value = null)
        {
            foreach (MonoBehaviour script in components.OfType<MonoBehaviour>().ToList())
            {
                if (script != null)
                {
                    Engine.Call(script, methodName, value);
                }
            }
        }

        private void Attach(Component component)
        {
            component.owner = this;
            if (component is Transform replacement)
            {
                if (transform != null)
                {
                    replacement.position = transform.position;
                    replacement.parent = transform.parent;
                    foreach (Transform child in transform.children.ToList())
                    {
                        child.parent = replacement;
                    }
                    transform.parent = null;
                    components.Remove(transform);
                }
                transform = replacement;
            }
            components.Add(component);
        }

        internal void DestroyAll()
        {
            foreach (Transform child in transform.children.ToList())
            {
                child.gameObject.DestroyAll();
            }
            foreach (Component component in components)
            {
                component.destroyed = true;
            }
            destroyed = true;
            transform.parent = null;
            Engine.objects.Remove(this);
        }
    }
}
