/*
 * Base class for one-instance MonoBehaviours. Instance finds an existing T or creates a GameObject
 * that carries one. Awake keeps the first instance and destroys the whole GameObject of any later
 * duplicate.
 */
using UnityEngine;

public class Singleton<T> : MonoBehaviour where T : MonoBehaviour
{
    public bool dontDestroy;

    static T m_instance;

    public static T Instance
    {
        get
        {
            if (m_instance == null)
            {
                m_instance = FindObjectOfType<T>();
                if (m_instance == null)
                {
                    GameObject go = new GameObject(typeof(T).Name);
                    m_instance = go.AddComponent<T>();
                }
            }
            return m_instance;
        }
    }

    public virtual void Awake()
    {
        // Instance may already hold this object, when another script read it before this Awake.
        if (m_instance == null || m_instance == this)
        {
            m_instance = this as T;

            if (dontDestroy)
            {
                // DontDestroyOnLoad works only on root objects, so the object is unparented first.
                transform.parent = null;
                DontDestroyOnLoad(gameObject);
            }
        }
        else
        {
            Destroy(gameObject);
        }
    }
}
