// Stand-in for Unity's Transform: the object hierarchy (parent, ordered children, Find by path) and positions (translation only).
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Transform : Component, IEnumerable
    {
        internal Transform m_Parent;
        internal readonly List<Transform> m_Children = new List<Transform>();
        private Vector3 m_LocalPosition = Vector3.zero;
        private Vector3 m_LocalScale = Vector3.one;
        private Vector3 m_LocalEulerAngles = Vector3.zero;

        internal Transform()
        {
        }

        public Transform parent
        {
            get { return m_Parent; }
            set { SetParent(value); }
        }

        public int childCount
        {
            get { return m_Children.Count; }
        }

        public Vector3 localPosition
        {
            get { return m_LocalPosition; }
            set { m_LocalPosition = value; }
        }

        // No rotation or scale in the stand-in: world position is the sum of the local positions up the chain.
        public Vector3 position
        {
            get { return ReferenceEquals(m_Parent, null) ? m_LocalPosition : m_Parent.position + m_LocalPosition; }
            set { m_LocalPosition = ReferenceEquals(m_Parent, null) ? value : value - m_Parent.position; }
        }

        public Vector3 localScale
        {
            get { return m_LocalScale; }
            set { m_LocalScale = value; }
        }

        /// <summary>
        /// Stores the angles exactly as given, so -90 reads back as -90, and they never affect
        /// position; Unity keeps a rotation and returns the angles in 0 to 360 (270 here).
        /// </summary>
        public Vector3 localEulerAngles
        {
            get { return m_LocalEulerAngles; }
            set { m_LocalEulerAngles = value; }
        }

        public Transform GetChild(int index)
        {
            // An index outside 0..childCount-1 throws the list's ArgumentOutOfRangeException in
            // this stub; Unity throws a UnityException instead.
            return m_Children[index];
        }

        // Like Unity, keeps the world position (transform.parent = x does the same).
        public void SetParent(Transform newParent)
        {
            SetParent(newParent, true);
        }

        public void SetParent(Transform newParent, bool worldPositionStays)
        {
            if (ReferenceEquals(newParent, m_Parent) || m_Destroyed)
            {
                return;
            }
            for (Transform t = newParent; !ReferenceEquals(t, null); t = t.m_Parent)
            {
                if (ReferenceEquals(t, this))
                {
                    Debug.LogError("Can't make " + name + " a child of its own descendant.");
                    return;
                }
            }
            GameObject go = gameObject;
            bool wasActive = go.activeInHierarchy;
            Vector3 world = position;
            if (ReferenceEquals(m_Parent, null))
            {
                GameObject.s_Roots.Remove(go);
            }
            else
            {
                m_Parent.m_Children.Remove(this);
            }
            m_Parent = newParent;
            if (ReferenceEquals(newParent, null))
            {
                if (!go.m_Asset)
                {
                    GameObject.s_Roots.Add(go);
                }
            }
            else
            {
                newParent.m_Children.Add(this);
            }
            if (worldPositionStays)
            {
                position = world;
            }
            if (wasActive != go.activeInHierarchy)
            {
                go.RefreshTree();
            }
        }

        // A path of child names "a/b/c", inactive children included; null when a part is missing.
        public Transform Find(string path)
        {
            if (path == null)
            {
                return null;
            }
            string[] parts = path.Split(new char[] { '/' }, System.StringSplitOptions.RemoveEmptyEntries);
            return FindPath(this, parts, 0, true);
        }

        internal static Transform FindPath(Transform from, string[] parts, int index, bool includeInactive)
        {
            if (index == parts.Length)
            {
                return from;
            }
            foreach (Transform child in from.m_Children)
            {
                if (child.name == parts[index] && (includeInactive || child.gameObject.m_ActiveSelf))
                {
                    Transform found = FindPath(child, parts, index + 1, includeInactive);
                    if (found != null)
                    {
                        return found;
                    }
                }
            }
            return null;
        }

        internal void CopyLocal(Transform other)
        {
            m_LocalPosition = other.m_LocalPosition;
            m_LocalScale = other.m_LocalScale;
            m_LocalEulerAngles = other.m_LocalEulerAngles;
        }

        // The direct children (a snapshot, so the loop may reparent or destroy them).
        public IEnumerator GetEnumerator()
        {
            return m_Children.ToArray().GetEnumerator();
        }
    }
}
