// Stand-in for Unity's Object: name, the "exists" checks (destroyed objects compare equal to null), Destroy, DontDestroyOnLoad and Instantiate.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Object
    {
        private string m_Name = string.Empty;
        internal bool m_Destroyed;

        public virtual string name
        {
            get { return m_Name; }
            set { m_Name = value; }
        }

        // Unity's "exists" test: false for null and for destroyed objects.
        public static implicit operator bool(Object exists)
        {
            return !ReferenceEquals(exists, null) && !exists.m_Destroyed;
        }

        public static bool operator ==(Object x, Object y)
        {
            bool xNull = ReferenceEquals(x, null);
            bool yNull = ReferenceEquals(y, null);
            if (xNull && yNull)
            {
                return true;
            }
            if (yNull)
            {
                return x.m_Destroyed;
            }
            if (xNull)
            {
                return y.m_Destroyed;
            }
            return ReferenceEquals(x, y);
        }

        public static bool operator !=(Object x, Object y)
        {
            return !(x == y);
        }

        public override bool Equals(object other)
        {
            if (other != null && !(other is Object))
            {
                return false;
            }
            return this == (Object)other;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        public override string ToString()
        {
            return name + " (" + GetType().FullName + ")";
        }

        // Shallow member-wise copy, used by Instantiate and the prefab loader.
        internal Object CloneRaw()
        {
            Object copy = (Object)MemberwiseClone();
            copy.m_Destroyed = false;
            return copy;
        }

        // Immediate (Unity defers to the end of the frame): loops over childCount that destroy should go backwards.
        public static void Destroy(Object obj)
        {
            if (!obj)
            {
                return;
            }
            GameObject go = obj as GameObject;
            Component component = obj as Component;
            if (go != null)
            {
                go.DestroyTree();
            }
            else if (component != null)
            {
                component.DestroyComponent();
            }
            else
            {
                obj.m_Destroyed = true;
            }
        }

        public static void DontDestroyOnLoad(Object target)
        {
            GameObject go = target as GameObject;
            Component component = target as Component;
            if (component != null)
            {
                go = component.gameObject;
            }
            if (!go)
            {
                return;
            }
            Transform t = go.transform;
            while (t.parent != null)
            {
                t = t.parent;
            }
            t.gameObject.m_Kept = true;
        }

        public static T Instantiate<T>(T original) where T : Object
        {
            return (T)InstantiateUnder(original, null);
        }

        public static GameObject Instantiate(GameObject original, Transform parent)
        {
            return (GameObject)InstantiateUnder(original, parent);
        }

        private static Object InstantiateUnder(Object original, Transform parent)
        {
            if (!original)
            {
                throw new ArgumentException("The Object you want to instantiate is null.");
            }
            GameObject go = original as GameObject;
            Component component = original as Component;
            if (go == null && component == null)
            {
                // The copy keeps the original's name, because CloneRaw copies every field; Unity
                // names an instantiated object after the original with (Clone) appended.
                return original.CloneRaw();
            }
            Dictionary<Object, Object> map;
            GameObject copy = GameObject.CloneTree(go != null ? go : component.gameObject, out map);
            copy.PlaceInScene(parent);
            return go != null ? copy : map[component];
        }
    }
}
