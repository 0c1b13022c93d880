// Stand-in for Unity's GameObject: active state, components, Find, SendMessage, and the scene's list of root objects.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public sealed class GameObject : Object
    {
        // Every scene object without a parent, in creation order (prefab assets are not in it).
        internal static readonly List<GameObject> s_Roots = new List<GameObject>();
        private static readonly Dictionary<Type, FieldInfo[]> s_ObjectFields = new Dictionary<Type, FieldInfo[]>();

        internal readonly List<Component> m_Components = new List<Component>();
        private readonly Transform m_Transform;
        internal bool m_ActiveSelf = true;
        internal bool m_Asset;
        internal bool m_Kept;

        public GameObject() : this("New Game Object")
        {
        }

        public GameObject(string name) : this(name, false)
        {
            s_Roots.Add(this);
        }

        private GameObject(string name, bool asset)
        {
            this.name = name;
            m_Asset = asset;
            m_Transform = new Transform();
            m_Transform.m_GameObject = this;
            m_Components.Add(m_Transform);
        }

        // An object of a prefab: not in the scene, its scripts do not wake until it is instantiated.
        internal static GameObject CreateAsset(string name)
        {
            return new GameObject(name, true);
        }

        public Transform transform
        {
            get { return m_Transform; }
        }

        public bool activeSelf
        {
            get { return m_ActiveSelf; }
        }

        public bool activeInHierarchy
        {
            get
            {
                if (m_Asset || m_Destroyed || !m_ActiveSelf)
                {
                    return false;
                }
                Transform parent = m_Transform.m_Parent;
                return ReferenceEquals(parent, null) || parent.gameObject.activeInHierarchy;
            }
        }

        public void SetActive(bool value)
        {
            // A destroyed object is silently left as it is, where Unity throws
            // MissingReferenceException on any use of a destroyed object.
            if (m_ActiveSelf == value || m_Destroyed)
            {
                return;
            }
            m_ActiveSelf = value;
            RefreshTree();
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        public Component AddComponent(Type componentType)
        {
            if (componentType == typeof(Transform))
            {
                return m_Transform;
            }
            // Attributes such as RequireComponent or DisallowMultipleComponent are not honored,
            // unlike Unity, which adds the required components or refuses a second one.
            Component component = (Component)Activator.CreateInstance(componentType, true);
            component.m_GameObject = this;
            m_Components.Add(component);
            MonoBehaviour behaviour = component as MonoBehaviour;
            if (behaviour != null)
            {
                behaviour.RefreshState();
            }
            return component;
        }

        public T GetComponent<T>()
        {
            foreach (Component component in m_Components)
            {
                if (component is T)
                {
                    return (T)(object)component;
                }
            }
            return default(T);
        }

        public Component GetComponent(Type type)
        {
            foreach (Component component in m_Components)
            {
                if (type.IsInstanceOfType(component))
                {
                    return component;
                }
            }
            return null;
        }

        public T[] GetComponents<T>()
        {
            List<T> found = new List<T>();
            foreach (Component component in m_Components)
            {
                if (component is T)
                {
                    found.Add((T)(object)component);
                }
            }
            return found.ToArray();
        }

        public T GetComponentInChildren<T>()
        {
            T[] found = GetComponentsInChildren<T>(false);
            return found.Length > 0 ? found[0] : default(T);
        }

        public T[] GetComponentsInChildren<T>(bool includeInactive)
        {
            List<T> found = new List<T>();
            if (includeInactive || ActiveChain())
            {
                CollectComponents(this, includeInactive, found);
            }
            return found.ToArray();
        }

        // Active along the parent chain, ignoring whether the object is a prefab asset.
        private bool ActiveChain()
        {
            Transform parent = m_Transform.m_Parent;
            return m_ActiveSelf && (ReferenceEquals(parent, null) || parent.gameObject.ActiveChain());
        }

        private static void CollectComponents<T>(GameObject go, bool includeInactive, List<T> found)
        {
            foreach (Component component in go.m_Components)
            {
                if (component is T)
                {
                    found.Add((T)(object)component);
                }
            }
            foreach (Transform child in go.m_Transform.m_Children)
            {
                if (includeInactive || child.gameObject.m_ActiveSelf)
                {
                    CollectComponents(child.gameObject, includeInactive, found);
                }
            }
        }

        public void SendMessage(string methodName)
        {
            Send(methodName, null, false);
        }

        public void SendMessage(string methodName, object value)
        {
            Send(methodName, value, true);
        }

        /// <summary>
        /// Every object gets the message here, active or not; Unity sends no message to an inactive
        /// object.
        /// </summary>
        private void Send(string methodName, object value, bool hasValue)
        {
            bool received = false;
            foreach (Component component in m_Components.ToArray())
            {
                if (!(component is MonoBehaviour) || component.m_Destroyed)
                {
                    continue;
                }
                MethodInfo method = FindMessageMethod(component.GetType(), methodName, value, hasValue);
                if (method == null)
                {
                    continue;
                }
                received = true;
                object[] args = method.GetParameters().Length == 1 ? new object[] { value } : null;
                try
                {
                    method.Invoke(component, BindingFlags.DoNotWrapExceptions, null, args, null);
                }
                catch (Exception e)
                {
                    EngineLoop.LogException(e);
                }
            }
            if (!received)
            {
                Debug.LogError("SendMessage " + methodName + " has no receiver! (" + name + ")");
            }
        }

        // The most derived instance method of that name, any access level, with no parameter or one fitting the value.
        private static MethodInfo FindMessageMethod(Type type, string methodName, object value, bool hasValue)
        {
            const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
            for (Type t = type; t != null; t = t.BaseType)
            {
                MethodInfo none = null;
                MethodInfo one = null;
                foreach (MethodInfo m in t.GetMethods(flags))
                {
                    if (m.Name != methodName)
                    {
                        continue;
                    }
                    ParameterInfo[] ps = m.GetParameters();
                    if (ps.Length == 0)
                    {
                        none = m;
                    }
                    else if (ps.Length == 1 && (value == null ? !hasValue || !ps[0].ParameterType.IsValueType : ps[0].ParameterType.IsInstanceOfType(value)))
                    {
                        one = m;
                    }
                }
                MethodInfo found = hasValue ? (one ?? none) : (none ?? one);
                if (found != null)
                {
                    return found;
                }
            }
            return null;
        }

        // Active objects only: a plain name is looked for at any depth, a path "A/B/C" from a root object down.
        public static GameObject Find(string name)
        {
            if (string.IsNullOrEmpty(name))
            {
                return null;
            }
            if (name.IndexOf('/') < 0)
            {
                foreach (GameObject root in s_Roots.ToArray())
                {
                    GameObject found = FindAnywhere(root, name);
                    if (found != null)
                    {
                        return found;
                    }
                }
                return null;
            }
            string[] parts = name.Split(new char[] { '/' }, StringSplitOptions.RemoveEmptyEntries);
            foreach (GameObject root in s_Roots.ToArray())
            {
                if (root.m_ActiveSelf && root.name == parts[0])
                {
                    Transform found = Transform.FindPath(root.transform, parts, 1, false);
                    if (found != null)
                    {
                        return found.gameObject;
                    }
                }
            }
            return null;
        }

        private static GameObject FindAnywhere(GameObject go, string name)
        {
            if (!go.m_ActiveSelf)
            {
                return null;
            }
            if (go.name == name)
            {
                return go;
            }
            foreach (Transform child in go.m_Transform.m_Children)
            {
                GameObject found = FindAnywhere(child.gameObject, name);
                if (found != null)
                {
                    return found;
                }
            }
            return null;
        }

        // This object and its descendants, parents first.
        internal List<GameObject> Tree()
        {
            List<GameObject> list = new List<GameObject>();
            AddTree(this, list);
            return list;
        }

        private static void AddTree(GameObject go, List<GameObject> list)
        {
            list.Add(go);
            foreach (Transform child in go.m_Transform.m_Children)
            {
                AddTree(child.gameObject, list);
            }
        }

        // Brings every script of the tree in line with its object's active state (Awake, OnEnable, OnDisable).
        internal void RefreshTree()
        {
            List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
            foreach (GameObject go in Tree())
            {
                foreach (Component component in go.m_Components)
                {
                    MonoBehaviour behaviour = component as MonoBehaviour;
                    if (behaviour != null)
                    {
                        behaviours.Add(behaviour);
                    }
                }
            }
            foreach (MonoBehaviour behaviour in behaviours)
            {
                behaviour.RefreshState();
            }
        }

        internal void DestroyTree()
        {
            List<GameObject> tree = Tree();
            foreach (GameObject go in tree)
            {
                foreach (Component component in go.m_Components.ToArray())
                {
                    MonoBehaviour behaviour = component as MonoBehaviour;
                    if (behaviour != null)
                    {
                        behaviour.Shutdown();
                    }
                }
            }
            foreach (GameObject go in tree)
            {
                foreach (Component component in go.m_Components)
                {
                    component.m_Destroyed = true;
                }
                go.m_Destroyed = true;
            }
            Transform parent = m_Transform.m_Parent;
            if (!ReferenceEquals(parent, null))
            {
                parent.m_Children.Remove(m_Transform);
                m_Transform.m_Parent = null;
            }
            s_Roots.Remove(this);
        }

        // Puts a fresh copy (made by CloneTree) under a parent or at the scene's root, then wakes its scripts.
        internal void PlaceInScene(Transform parent)
        {
            bool asset = !ReferenceEquals(parent, null) && parent.gameObject.m_Asset;
            foreach (GameObject go in Tree())
            {
                go.m_Asset = asset;
            }
            if (ReferenceEquals(parent, null))
            {
                s_Roots.Add(this);
            }
            else
            {
                m_Transform.m_Parent = parent;
                parent.m_Children.Add(m_Transform);
            }
            RefreshTree();
        }

        // Deep copy of a hierarchy as a detached prefab asset: names, active flags, local positions, and each
        // component copied member-wise; references to objects inside the copied tree are pointed at the copies.
        internal static GameObject CloneTree(GameObject original, out Dictionary<Object, Object> map)
        {
            map = new Dictionary<Object, Object>(ReferenceEqualityComparer.Instance);
            GameObject copy = CopyObjects(original, map);
            foreach (Object clone in map.Values)
            {
                if (clone is Component && !(clone is Transform))
                {
                    Remap(clone, map);
                }
            }
            return copy;
        }

        private static GameObject CopyObjects(GameObject original, Dictionary<Object, Object> map)
        {
            GameObject copy = new GameObject(original.name, true);
            copy.m_ActiveSelf = original.m_ActiveSelf;
            copy.m_Transform.CopyLocal(original.m_Transform);
            map[original] = copy;
            map[original.m_Transform] = copy.m_Transform;
            foreach (Component component in original.m_Components)
            {
                if (component is Transform)
                {
                    continue;
                }
                Component clone = (Component)component.CloneRaw();
                clone.m_GameObject = copy;
                clone.OnCloned();
                copy.m_Components.Add(clone);
                map[component] = clone;
            }
            foreach (Transform child in original.m_Transform.m_Children)
            {
                GameObject childCopy = CopyObjects(child.gameObject, map);
                childCopy.m_Transform.m_Parent = copy.m_Transform;
                copy.m_Transform.m_Children.Add(childCopy.m_Transform);
            }
            return copy;
        }

        private static void Remap(Object clone, Dictionary<Object, Object> map)
        {
            foreach (FieldInfo field in ObjectFields(clone.GetType()))
            {
                Object value = field.GetValue(clone) as Object;
                Object replacement;
                if (!ReferenceEquals(value, null) && map.TryGetValue(value, out replacement))
                {
                    field.SetValue(clone, replacement);
                }
            }
        }

        private static FieldInfo[] ObjectFields(Type type)
        {
            FieldInfo[] fields;
            if (!s_ObjectFields.TryGetValue(type, out fields))
            {
                List<FieldInfo> list = new List<FieldInfo>();
                for (Type t = type; t != null; t = t.BaseType)
                {
                    foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    {
                        // Only fields typed directly as an Object are pointed at the copies;
                        // references held in arrays or lists still name the originals, whereas
                        // Unity's Instantiate remaps those too.
                        if (typeof(Object).IsAssignableFrom(f.FieldType) && !f.IsInitOnly)
                        {
                            list.Add(f);
                        }
                    }
                }
                fields = list.ToArray();
                s_ObjectFields[type] = fields;
            }
            return fields;
        }
    }
}
