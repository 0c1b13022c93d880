// Stand-in for Unity's Resources folder and its asset types: prefabs read from a text format, text assets, placeholder art.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace UnityEngine
{
    public class TextAsset : Object
    {
        private readonly string m_Text;

        public TextAsset() : this(string.Empty)
        {
        }

        public TextAsset(string text)
        {
            m_Text = text;
        }

        public string text
        {
            get { return m_Text; }
        }
    }

    public class Texture : Object
    {
        public virtual int width { get; set; }
        public virtual int height { get; set; }
    }

    public class Texture2D : Texture
    {
        public Texture2D()
        {
        }

        public Texture2D(int width, int height)
        {
            this.width = width;
            this.height = height;
        }
    }

    public class AudioClip : Object
    {
    }

    public static class Resources
    {
        // Folder of the resources; tests may point it elsewhere.
        public static string rootPath = Path.Combine(AppContext.BaseDirectory, "Resources");

        private static readonly Dictionary<string, GameObject> s_Prefabs = new Dictionary<string, GameObject>();
        private static readonly Dictionary<string, Object> s_Placeholders = new Dictionary<string, Object>();
        private static readonly HashSet<string> s_Loading = new HashSet<string>();
        private static readonly Dictionary<string, Type> s_Types = new Dictionary<string, Type>();

        public static T Load<T>(string path) where T : Object
        {
            return Load(path, typeof(T)) as T;
        }

        public static Object Load(string path)
        {
            return Load(path, typeof(Object));
        }

        public static Object Load(string path, Type systemTypeInstance)
        {
            Type type = systemTypeInstance;
            if (type == typeof(Object))
            {
                Object found = LoadPrefab(path);
                if (found == null)
                {
                    found = LoadText(path);
                }
                // A path with neither a prefab nor a text file still gives a blank placeholder
                // Object here, whereas Unity's Resources.Load returns null when no asset is at the
                // path.
                return found != null ? found : Placeholder(path, type);
            }
            if (type == typeof(GameObject))
            {
                return LoadPrefab(path);
            }
            if (typeof(Component).IsAssignableFrom(type))
            {
                GameObject prefab = LoadPrefab(path);
                return prefab != null ? prefab.GetComponent(type) : null;
            }
            if (type == typeof(TextAsset))
            {
                return LoadText(path);
            }
            // Other asset types, such as Texture2D or AudioClip, always get the cached placeholder
            // for the path whether or not any file exists; Unity returns null when no asset is at
            // the path.
            return Placeholder(path, type);
        }

        public static AsyncOperation UnloadUnusedAssets()
        {
            // Returns an operation that is already done and frees nothing, not even the prefab and
            // placeholder caches, which only ClearCache empties; Unity's call unloads assets that
            // nothing references.
            return new AsyncOperation();
        }

        internal static void ClearCache()
        {
            s_Prefabs.Clear();
            s_Placeholders.Clear();
        }

        private static TextAsset LoadText(string path)
        {
            // Only .json and then .txt files are tried; Unity also loads text assets from other
            // extensions such as .bytes, .xml, .csv and .html.
            string file = FindFile(path + ".json");
            if (file == null)
            {
                file = FindFile(path + ".txt");
            }
            if (file == null)
            {
                return null;
            }
            // A new TextAsset is made on every call, so two loads of one path give different
            // objects, whereas Unity returns the same asset object each time.
            TextAsset asset = new TextAsset(File.ReadAllText(file));
            asset.name = LastName(path);
            return asset;
        }

        // There is no art: a blank object of the asked type, named after the path, stands for it.
        private static Object Placeholder(string path, Type type)
        {
            if (type == typeof(Texture))
            {
                type = typeof(Texture2D);
            }
            string key = type.FullName + ":" + path;
            Object placeholder;
            if (!s_Placeholders.TryGetValue(key, out placeholder))
            {
                if (type.IsAbstract || type.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null) == null)
                {
                    return null;
                }
                placeholder = (Object)Activator.CreateInstance(type, true);
                placeholder.name = path;
                s_Placeholders[key] = placeholder;
            }
            return placeholder;
        }

        private static string LastName(string path)
        {
            int slash = path.LastIndexOf('/');
            return slash < 0 ? path : path.Substring(slash + 1);
        }

        // The file under rootPath, or null.
        private static string FindFile(string relativePath)
        {
            string file = Path.Combine(rootPath, relativePath);
            return File.Exists(file) ? file : null;
        }

        /*
         * Prefab text format (the stand-in for Unity's prefab assets), one line per object:
         *   path[: Component Component ...]
         *   "."                  the prefab's root object itself
         *   "a/b/c"              an object under its parents, which are made as needed; children keep the file's order
         *   "path = other/name"  a copy of another prefab (a resource path) placed there, named after path's last part
         *   "Selected!"          a part ending with "!" makes that object start inactive (for parts that start hidden)
         *   "#"                  starts a comment; blank lines are skipped
         * Components are named by simple type name (or full name) from any loaded assembly (UnityEngine, NGUI, Game).
         * A prefab's scripts do not wake (no Awake) until Object.Instantiate copies it into the scene.
         */
        private static GameObject LoadPrefab(string path)
        {
            string file = FindFile(path + ".prefab");
            if (file == null)
            {
                return null;
            }
            GameObject prefab;
            if (s_Prefabs.TryGetValue(file, out prefab))
            {
                return prefab;
            }
            if (!s_Loading.Add(file))
            {
                Debug.LogError("Prefab " + path + " contains itself.");
                return null;
            }
            try
            {
                prefab = ParsePrefab(path, File.ReadAllLines(file));
            }
            finally
            {
                s_Loading.Remove(file);
            }
            s_Prefabs[file] = prefab;
            return prefab;
        }

        private static GameObject ParsePrefab(string path, string[] lines)
        {
            GameObject root = GameObject.CreateAsset(LastName(path));
            for (int n = 0; n < lines.Length; n++)
            {
                string line = lines[n];
                int hash = line.IndexOf('#');
                if (hash >= 0)
                {
                    line = line.Substring(0, hash);
                }
                line = line.Trim();
                if (line.Length == 0)
                {
                    continue;
                }
                string components = string.Empty;
                int colon = line.IndexOf(':');
                if (colon >= 0)
                {
                    components = line.Substring(colon + 1);
                    line = line.Substring(0, colon).Trim();
                }
                string reference = null;
                int equals = line.IndexOf('=');
                if (equals >= 0)
                {
                    reference = line.Substring(equals + 1).Trim();
                    line = line.Substring(0, equals).Trim();
                }
                GameObject target = MakePath(path, root, line, reference);
                foreach (string typeName in components.Split(new char[] { ' ', '\t', ',' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    Type type = FindComponentType(typeName);
                    if (type == null)
                    {
                        Debug.LogError("Prefab " + path + " line " + (n + 1) + ": no component type " + typeName);
                        continue;
                    }
                    target.AddComponent(type);
                }
            }
            return root;
        }

        private static GameObject MakePath(string prefabPath, GameObject root, string objectPath, string reference)
        {
            GameObject current = root;
            string[] parts = objectPath.Split(new char[] { '/' }, StringSplitOptions.RemoveEmptyEntries);
            for (int i = 0; i < parts.Length; i++)
            {
                bool inactive = parts[i].EndsWith("!");
                string partName = parts[i].TrimEnd('!').Trim();
                if (partName == "." || partName.Length == 0)
                {
                    if (inactive)
                    {
                        current.m_ActiveSelf = false;
                    }
                    continue;
                }
                Transform child = i == parts.Length - 1 && reference != null ? null : FindChild(current.transform, partName);
                if (child == null)
                {
                    GameObject made = null;
                    if (i == parts.Length - 1 && reference != null)
                    {
                        GameObject other = LoadPrefab(reference);
                        if (other == null)
                        {
                            Debug.LogError("Prefab " + prefabPath + ": no prefab " + reference);
                        }
                        else
                        {
                            Dictionary<Object, Object> map;
                            made = GameObject.CloneTree(other, out map);
                            made.name = partName;
                        }
                    }
                    if (made == null)
                    {
                        made = GameObject.CreateAsset(partName);
                    }
                    made.transform.m_Parent = current.transform;
                    current.transform.m_Children.Add(made.transform);
                    child = made.transform;
                }
                if (inactive)
                {
                    child.gameObject.m_ActiveSelf = false;
                }
                current = child.gameObject;
            }
            return current;
        }

        private static Transform FindChild(Transform parent, string childName)
        {
            foreach (Transform child in parent.m_Children)
            {
                if (child.name == childName)
                {
                    return child;
                }
            }
            return null;
        }

        private static Type FindComponentType(string typeName)
        {
            Type type;
            if (s_Types.TryGetValue(typeName, out type))
            {
                return type;
            }
            type = SearchLoaded(typeName);
            if (type == null)
            {
                // Assemblies referenced by loaded ones but not loaded yet (the game's or NGUI's).
                foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
                {
                    foreach (AssemblyName reference in assembly.GetReferencedAssemblies())
                    {
                        if (reference.Name.StartsWith("System") || reference.Name.StartsWith("Microsoft"))
                        {
                            continue;
                        }
                        try
                        {
                            Assembly.Load(reference);
                        }
                        catch (Exception)
                        {
                        }
                    }
                }
                type = SearchLoaded(typeName);
            }
            if (type != null)
            {
                s_Types[typeName] = type;
            }
            return type;
        }

        private static Type SearchLoaded(string typeName)
        {
            foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
            {
                Type[] types;
                try
                {
                    types = assembly.GetTypes();
                }
                catch (ReflectionTypeLoadException e)
                {
                    types = e.Types;
                }
                foreach (Type t in types)
                {
                    if (t != null && (t.Name == typeName || t.FullName == typeName) && typeof(Component).IsAssignableFrom(t) && !t.IsAbstract)
                    {
                        return t;
                    }
                }
            }
            return null;
        }
    }
}
