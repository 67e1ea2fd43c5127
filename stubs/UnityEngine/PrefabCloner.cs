// Stand-in for the Unity engine's Instantiate: clones a tree with new component instances (so
// field initialisers run), copies the serialized fields (public ones and [SerializeField] ones,
// not delegates), points references into the original's tree at the clone's, names the clone
// "<name>(Clone)" and sends Awake.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    internal static class PrefabCloner
    {
        internal static GameObject Clone(GameObject original)
        {
            Dictionary<Object, Object> map = new Dictionary<Object, Object>();
            GameObject clone = CloneNode(original, map);
            clone.name = original.name + "(Clone)";
            foreach (KeyValuePair<Object, Object> pair in map)
            {
                if (pair.Key is Component from && !(from is Transform))
                {
                    CopyFields(from, (Component)pair.Value, map);
                }
            }
            FrameRunner.AddRoot(clone);
            Enter(clone);
            FrameRunner.AwakeTree(clone);
            return clone;
        }

        private static GameObject CloneNode(GameObject original, Dictionary<Object, Object> map)
        {
            GameObject clone = new GameObject(original.name, false, original.transform.GetType());
            clone.m_active = original.m_active;
            clone.transform.CopyFrom(original.transform);
            map[original] = clone;
            map[original.transform] = clone.transform;
            foreach (Component component in original.m_components)
            {
                if (!(component is Transform) && Object.IsAlive(component))
                {
                    map[component] = clone.Attach(component.GetType());
                }
            }
            foreach (Transform child in original.transform.m_children)
            {
                GameObject childClone = CloneNode(child.gameObject, map);
                childClone.transform.m_parent = clone.transform;
                clone.transform.m_children.Add(childClone.transform);
            }
            return clone;
        }

        private static void Enter(GameObject gameObject)
        {
            gameObject.m_inScene = true;
            foreach (Component component in gameObject.m_components)
            {
                FrameRunner.Register(component);
            }
            foreach (Transform child in gameObject.transform.m_children)
            {
                Enter(child.gameObject);
            }
        }

        internal static bool IsSerialized(FieldInfo field)
        {
            return !field.IsStatic && !typeof(Delegate).IsAssignableFrom(field.FieldType)
                && (field.IsPublic || field.IsDefined(typeof(SerializeField)));
        }

        private static void CopyFields(Component from, Component to, Dictionary<Object, Object> map)
        {
            for (Type type = from.GetType(); type != typeof(Component); type = type.BaseType)
            {
                foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (IsSerialized(field))
                    {
                        field.SetValue(to, Remap(field.GetValue(from), map));
                    }
                }
            }
        }

        private static object Remap(object value, Dictionary<Object, Object> map)
        {
            if (value is Object obj && map.TryGetValue(obj, out Object mapped))
            {
                return mapped;
            }
            if (value is Array array)
            {
                Array copy = (Array)array.Clone();
                for (int i = 0; i < copy.Length; i++)
                {
                    copy.SetValue(Remap(copy.GetValue(i), map), i);
                }
                return copy;
            }
            if (value is IList list && value.GetType().IsGenericType)
            {
                IList copy = (IList)Activator.CreateInstance(value.GetType());
                foreach (object item in list)
                {
                    copy.Add(Remap(item, map));
                }
                return copy;
            }
            return value;
        }
    }
}
