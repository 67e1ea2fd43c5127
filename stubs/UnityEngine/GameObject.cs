// Stand-in for the Unity engine's GameObject: a named node with components, a transform and an
// active flag; Awake runs when a component is added to an active object or when it first becomes
// active.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public sealed class GameObject : Object
    {
        internal bool m_inScene;
        internal bool m_active = true;
        internal Transform m_transform;
        internal readonly List<Component> m_components = new List<Component>();

        public GameObject(string name) : this(name, true, typeof(Transform))
        {
        }

        public GameObject(string name, params Type[] components) : this(name, true, typeof(Transform))
        {
            foreach (Type type in components)
            {
                AddComponent(type);
            }
        }

        internal GameObject(string name, bool inScene, Type transformType)
        {
            this.name = name;
            m_inScene = inScene;
            m_transform = (Transform)Activator.CreateInstance(transformType, true);
            m_transform.m_gameObject = this;
            m_components.Add(m_transform);
            if (inScene)
            {
                FrameRunner.AddRoot(this);
            }
        }

        public Transform transform
        {
            get { return m_transform; }
        }

        public bool activeSelf
        {
            get { return m_active; }
        }

        public bool activeInHierarchy
        {
            get { return m_active && (m_transform.m_parent == null || m_transform.m_parent.gameObject.activeInHierarchy); }
        }

        /// <summary>
        /// Unlike Unity, neither change sends OnEnable or OnDisable; activating only gives Awake to
        /// scripts that have not had it.
        /// </summary>
        public void SetActive(bool value)
        {
            if (m_active == value)
            {
                return;
            }
            m_active = value;
            if (value)
            {
                FrameRunner.AwakeTree(this);
            }
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        public Component AddComponent(Type type)
        {
            if (typeof(Transform).IsAssignableFrom(type))
            {
                // A RectTransform takes the place of the plain Transform, as on a UI object.
                RectTransform rect = new RectTransform();
                rect.m_gameObject = this;
                rect.CopyFrom(m_transform);
                m_components[0] = rect;
                m_transform = rect;
                return rect;
            }
            Component component = Attach(type);
            if (m_inScene)
            {
                FrameRunner.Register(component);
                FrameRunner.AwakeTree(this);
            }
            return component;
        }

        internal Component Attach(Type type)
        {
            Component component = (Component)Activator.CreateInstance(type, true);
            component.m_gameObject = this;
            m_components.Add(component);
            return component;
        }

        public T GetComponent<T>()
        {
            return (T)(object)GetComponent(typeof(T));
        }

        public Component GetComponent(Type type)
        {
            foreach (Component component in m_components)
            {
                if (type.IsInstanceOfType(component) && IsAlive(component))
                {
                    return component;
                }
            }
            return null;
        }

        /// <summary>
        /// Unity's default logs an error when no script has the method; here a missing receiver is
        /// ignored.
        /// </summary>
        public void SendMessage(string methodName, object value = null)
        {
            if (!activeInHierarchy)
            {
                return;
            }
            foreach (Component component in m_components.ToArray())
            {
                if (component is MonoBehaviour behaviour && IsAlive(behaviour))
                {
                    FrameRunner.CallMessage(behaviour, methodName, value);
                }
            }
        }

        public static GameObject Find(string name)
        {
            return FrameRunner.Find(name);
        }
    }
}
