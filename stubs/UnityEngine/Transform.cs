// Stand-in for the Unity engine's Transform: the tree of objects in sibling order, with local
// position, scale and rotation, and a world position through the parents (rotation is ignored).
using System.Collections.Generic;

namespace UnityEngine
{
    public class Transform : Component
    {
        internal Transform m_parent;
        internal readonly List<Transform> m_children = new List<Transform>();

        public Vector3 localPosition { get; set; }
        public Vector3 localScale { get; set; } = Vector3.one;
        public Quaternion localRotation { get; set; } = Quaternion.identity;

        public Transform parent
        {
            get { return m_parent; }
        }

        public int childCount
        {
            get { return m_children.Count; }
        }

        public Transform GetChild(int index)
        {
            return m_children[index];
        }

        public Vector3 lossyScale
        {
            get
            {
                Vector3 scale = localScale;
                if (m_parent == null)
                {
                    return scale;
                }
                Vector3 parentScale = m_parent.lossyScale;
                return new Vector3(scale.x * parentScale.x, scale.y * parentScale.y, scale.z * parentScale.z);
            }
        }

        public Vector3 position
        {
            get
            {
                if (m_parent == null)
                {
                    return localPosition;
                }
                Vector3 scale = m_parent.lossyScale;
                Vector3 local = localPosition;
                return m_parent.position + new Vector3(local.x * scale.x, local.y * scale.y, local.z * scale.z);
            }
            set
            {
                if (m_parent == null)
                {
                    localPosition = value;
                    return;
                }
                Vector3 scale = m_parent.lossyScale;
                Vector3 offset = value - m_parent.position;
                localPosition = new Vector3(offset.x / scale.x, offset.y / scale.y, offset.z / scale.z);
            }
        }

        /// <summary>
        /// Unity's SetParent(parent) keeps the world position, but this stub keeps localPosition,
        /// so the world position moves with the new parent's position and scale.
        /// </summary>
        public void SetParent(Transform newParent)
        {
            if (m_parent != null)
            {
                m_parent.m_children.Remove(this);
            }
            else
            {
                FrameRunner.RemoveRoot(gameObject);
            }
            m_parent = newParent;
            if (newParent != null)
            {
                newParent.m_children.Add(this);
            }
            else if (gameObject.m_inScene)
            {
                FrameRunner.AddRoot(gameObject);
            }
            FrameRunner.AwakeTree(gameObject);
        }

        public Transform Find(string path)
        {
            Transform current = this;
            foreach (string part in path.Split('/'))
            {
                current = current.m_children.Find(child => child.name == part);
                if (current == null)
                {
                    return null;
                }
            }
            return current;
        }

        public void SetAsLastSibling()
        {
            SetSiblingIndex(int.MaxValue);
        }

        public void SetSiblingIndex(int index)
        {
            List<Transform> siblings = m_parent != null ? m_parent.m_children : null;
            // A root object stays where it is here, while Unity reorders it among the scene's
            // roots.
            if (siblings == null)
            {
                return;
            }
            siblings.Remove(this);
            siblings.Insert(System.Math.Min(System.Math.Max(index, 0), siblings.Count), this);
        }

        internal virtual void CopyFrom(Transform other)
        {
            localPosition = other.localPosition;
            localScale = other.localScale;
            localRotation = other.localRotation;
        }
    }
}
