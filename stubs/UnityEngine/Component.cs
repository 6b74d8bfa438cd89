// Stand-in for part of the Unity engine, not Unity itself (see Object.cs and README.md).
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Component : Object
    {
        internal GameObject owner;

        public GameObject gameObject => owner;

        public Transform transform => owner.transform;

        public string tag
        {
            get => owner.tag;
            set => owner.tag = value;
        }

        public override string name
        {
            get => owner.name;
            set => owner.name = value;
        }

        public T GetComponent<T>()
        {
            return owner.GetComponent<T>();
        }
    }

    public class Behaviour : Component
    {
    }

    /// <summary>
    /// Base of the scripts. Engine calls their Awake, Start, Update and FixedUpdate by name.
    /// </summary>
    public class MonoBehaviour : Behaviour
    {
        internal bool awake;
        internal bool started;

        /// <summary>
        /// Runs the routine to its first yield now, then one step a frame while this script's
        /// object lives and is active.
        /// </summary>
        public void StartCoroutine(IEnumerator routine)
        {
            if (routine.MoveNext())
            {
                Engine.coroutines.Add((this, routine));
            }
        }
    }

    public class Transform : Component
    {
        private Transform parentTransform;
        internal readonly List<Transform> children = new List<Transform>();

        /// <summary>
        /// The world position. Nothing moves a child with its parent in this stand-in.
        /// </summary>
        public Vector3 position { get; set; }

        public Transform parent
        {
            get => parentTransform;
            set
            {
                parentTransform?.children.Remove(this);
                parentTransform = value;
                value?.children.Add(this);
            }
        }

        // Nothing rotates in this stand-in, so an object's axes are the world's.
        public Vector3 right => new Vector3(1f, 0f, 0f);

        public Vector3 forward => new Vector3(0f, 0f, 1f);

        public void Translate(Vector3 translation)
        {
            position = position + translation;
        }
    }

    public class RectTransform : Transform
    {
        public Vector2 sizeDelta { get; set; }

        public Vector2 anchoredPosition { get; set; }
    }

    public class Collider : Component
    {
    }

    public class Collider2D : Behaviour
    {
    }

    public class Rigidbody2D : Component
    {
        public Vector2 velocity { get; set; }
    }

    public class Camera : Behaviour
    {
    }
}
