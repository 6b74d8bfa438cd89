// Stand-in for part of the Unity engine, not Unity itself: only the members that the game's
// scripts and the example call, so that they build and run on the .NET SDK (see README.md).
using System;
using System.Linq;

namespace UnityEngine
{
    /// <summary>
    /// Base of all scene objects. As in Unity, a destroyed object compares equal to null.
    /// </summary>
    public class Object
    {
        internal bool destroyed;

        public virtual string name { get; set; }

        public static bool operator ==(Object a, Object b)
        {
            bool aGone = ReferenceEquals(a, null) || a.destroyed;
            bool bGone = ReferenceEquals(b, null) || b.destroyed;
            return aGone || bGone ? aGone && bGone : ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b) => !(a == b);

        public override bool Equals(object other) => ReferenceEquals(this, other);

        public override int GetHashCode() => base.GetHashCode();

        /// <summary>
        /// Destroys at once: a GameObject with its children and components, or one component.
        /// </summary>
        public static void Destroy(Object obj)
        {
            if (obj is GameObject go)
            {
                go.DestroyAll();
            }
            else if (obj is Component component)
            {
                component.gameObject.components.Remove(component);
                component.destroyed = true;
            }
        }

        /// <summary>
        /// Keeps the object's GameObject and its children through scene loads. As in Unity, this
        /// works for a root object only.
        /// </summary>
        public static void DontDestroyOnLoad(Object target)
        {
            GameObject go = target as GameObject ?? ((Component)target).gameObject;
            go.keptOnLoad = true;
        }

        public static T FindObjectOfType<T>() where T : Object
        {
            return (T)FindObjectsOfType(typeof(T)).FirstOrDefault();
        }

        /// <summary>
        /// The components of that type on live, active objects, in the order they were made.
        /// </summary>
        public static Object[] FindObjectsOfType(Type type)
        {
            return Engine.Live().Where(type.IsInstanceOfType).ToArray<Object>();
        }
    }
}
