// Stand-in for Unity's asset loading: Resources (from src/Assets/Resources), AssetBundle (a bundle
// is a folder named like the bundle, one file an asset), TextAsset, and the placeholder prefabs and
// scenes that stand for the missing art and layout. A placeholder is a text file, one line per
// object: its path under the root (empty for the root), ':', the component types on it; a Button
// line may end '-> Component.Method', a handler that the prefab wired; 'field=path' among the types
// points that field at another object of the prefab ('.' the root), 'field=value' sets a field of a
// plain type (or a list of strings, ';' between them), 'tag=name' gives the object its tag, 'inactive'
// leaves it inactive. '#' starts a comment. An object
// named '<field>[i]' is item i of that list or array field of its parent's component. A field of a
// project component type that an object above holds points at it. 'member=n' (a number) sets that
// field of a component named before it on the line, 'member=x;y[;z]' that vector of the object's
// transform (sizeDelta, localPosition): values the code reads from the missing art and layout.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using UnityEngine.Events;

namespace UnityEngine
{
    public class TextAsset : Object
    {
        private readonly byte[] m_Bytes;

        internal TextAsset(byte[] bytes, string name)
        {
            m_Bytes = bytes;
            this.name = name;
        }

        public byte[] bytes
        {
            get { return m_Bytes; }
        }

        public string text
        {
            get { return new UTF8Encoding(false).GetString(m_Bytes).TrimStart('\uFEFF'); }
        }

    }

    public class AssetBundleManifest : Object
    {
        private readonly Dictionary<string, string[]> m_Dependencies = new Dictionary<string, string[]>();

        // One bundle a line: 'bundle: dependency dependency ...'.
        internal AssetBundleManifest(string text)
        {
            foreach (string line in text.Split('\n'))
            {
                int colon = line.IndexOf(':');
                if (colon > 0)
                {
                    m_Dependencies[line.Substring(0, colon).Trim()] = line.Substring(colon + 1).Split(new[] { ' ', '\t', '\r' }, StringSplitOptions.RemoveEmptyEntries);
                }
            }
        }

        public string[] GetAllDependencies(string assetBundleName)
        {
            List<string> all = new List<string>();
            Collect(assetBundleName, all);
            return all.ToArray();
        }

        private void Collect(string bundle, List<string> all)
        {
            string[] deps;
            if (m_Dependencies.TryGetValue(bundle, out deps))
            {
                foreach (string dep in deps)
                {
                    if (!all.Contains(dep))
                    {
                        all.Add(dep);
                        Collect(dep, all);
                    }
                }
            }
        }

    }

    public class ResourceRequest : AsyncOperation
    {
        internal Object m_Asset;

        public Object asset
        {
            get { return m_Asset; }
        }
    }

    public class AssetBundleCreateRequest : AsyncOperation
    {
        internal AssetBundle m_Bundle;

        public AssetBundle assetBundle
        {
            get { return m_Bundle; }
        }
    }

    public static class Resources
    {
        private static readonly Dictionary<string, Object> s_Loaded = new Dictionary<string, Object>();

        public static Object Load(string path)
        {
            return Load(path, typeof(Object));
        }

        public static T Load<T>(string path) where T : Object
        {
            return Load(path, typeof(T)) as T;
        }

        public static Object Load(string path, Type systemTypeInstance)
        {
            string key = path + "|" + systemTypeInstance.FullName;
            Object asset;
            if (!s_Loaded.TryGetValue(key, out asset) || asset == null)
            {
                asset = AssetFiles.Load(Path.Combine(Application.dataPath, "Resources"), path, systemTypeInstance);
                s_Loaded[key] = asset;
            }
            return asset;
        }

        public static ResourceRequest LoadAsync(string path)
        {
            return LoadAsync(path, typeof(Object));
        }

        public static ResourceRequest LoadAsync(string path, Type type)
        {
            ResourceRequest request = new ResourceRequest();
            request.m_Work = () => request.m_Asset = Load(path, type);
            Engine.RunOperation(request);
            return request;
        }

        public static AsyncOperation UnloadUnusedAssets()
        {
            // The operation carries no work in this stub, so nothing is freed, unlike Unity, which
            // unloads the assets that nothing references any more.
            AsyncOperation op = new AsyncOperation();
            Engine.RunOperation(op);
            return op;
        }

    }

    public class AssetBundle : Object
    {
        private static readonly List<AssetBundle> s_Loaded = new List<AssetBundle>();
        private readonly string m_Folder;
        private readonly Dictionary<string, Object> m_Assets = new Dictionary<string, Object>();

        private AssetBundle(string folder)
        {
            m_Folder = folder;
            name = Path.GetFileName(folder);
        }

        // Android's '<dataPath>!assets/<p>' and 'jar:file://...!/assets/<p>' forms name a file of
        // StreamingAssets, as they do in Unity.
        internal static string MapPath(string path)
        {
            path = path.Replace('\\', '/');
            int bang = path.IndexOf("!/assets/", StringComparison.Ordinal);
            int skip = "!/assets/".Length;
            if (bang < 0)
            {
                bang = path.IndexOf("!assets/", StringComparison.Ordinal);
                skip = "!assets/".Length;
            }
            if (bang >= 0)
            {
                return Application.streamingAssetsPath + "/" + path.Substring(bang + skip);
            }
            if (path.StartsWith("file://", StringComparison.Ordinal))
            {
                return path.Substring("file://".Length);
            }
            return path;
        }

        public static AssetBundle LoadFromFile(string path)
        {
            string folder = Path.GetFullPath(MapPath(path));
            if (!Directory.Exists(folder))
            {
                Debug.LogError("Unable to open archive file: " + path);
                return null;
            }
            foreach (AssetBundle loaded in s_Loaded)
            {
                if (loaded.m_Folder == folder && loaded)
                {
                    Debug.LogError("The AssetBundle '" + path + "' can't be loaded because another AssetBundle with the same files is already loaded.");
                    return null;
                }
            }
            AssetBundle bundle = new AssetBundle(folder);
            s_Loaded.Add(bundle);
            return bundle;
        }

        public static AssetBundleCreateRequest LoadFromFileAsync(string path)
        {
            AssetBundleCreateRequest request = new AssetBundleCreateRequest();
            request.m_Work = () => request.m_Bundle = LoadFromFile(path);
            Engine.RunOperation(request);
            return request;
        }

        public Object LoadAsset(string name)
        {
            return LoadAsset(name, typeof(Object));
        }

        public T LoadAsset<T>(string name) where T : Object
        {
            return LoadAsset(name, typeof(T)) as T;
        }

        public Object LoadAsset(string name, Type type)
        {
            string key = name + "|" + type.FullName;
            Object asset;
            if (!m_Assets.TryGetValue(key, out asset))
            {
                asset = AssetFiles.Load(m_Folder, name, type);
                m_Assets[key] = asset;
            }
            return asset;
        }

        public T[] LoadAllAssets<T>() where T : Object
        {
            List<T> all = new List<T>();
            foreach (string file in Directory.GetFiles(m_Folder).OrderBy(f => f, StringComparer.Ordinal))
            {
                T asset = LoadAsset(Path.GetFileNameWithoutExtension(file), typeof(T)) as T;
                if (asset != null)
                {
                    all.Add(asset);
                }
            }
            return all.ToArray();
        }

        internal static void UnloadAllAssetBundles(bool unloadAllObjects)
        {
            foreach (AssetBundle bundle in s_Loaded.ToArray())
            {
                bundle.Unload(unloadAllObjects);
            }
        }

        public void Unload(bool unloadAllLoadedObjects)
        {
            s_Loaded.Remove(this);
            if (unloadAllLoadedObjects)
            {
                foreach (Object asset in m_Assets.Values)
                {
                    if (asset != null)
                    {
                        asset.m_Destroyed = true;
                    }
                }
            }
            m_Destroyed = true;
        }
    }

    // Reads the files that stand for assets, by extension.
    internal static class AssetFiles
    {
        private static readonly string[] s_TextExtensions = { ".bytes", ".txt", ".json", ".xml", ".csv", ".lua", ".atlas", ".skel", ".bank" };

        internal static Object Load(string folder, string name, Type type)
        {
            string file = Find(folder, name, type);
            if (file == null)
            {
                return null;
            }
            string ext = Path.GetExtension(file).ToLowerInvariant();
            string assetName = Path.GetFileNameWithoutExtension(file);
            Object asset;
            if (ext == ".prefab")
            {
                asset = Placeholders.LoadPrefab(file, assetName);
            }
            else if (ext == ".manifest")
            {
                asset = new AssetBundleManifest(File.ReadAllText(file)) { name = assetName };
            }
            else
            {
                asset = new TextAsset(File.ReadAllBytes(file), assetName);
            }
            if (type == typeof(Transform) && asset is GameObject go)
            {
                return go.transform;
            }
            if (typeof(Component).IsAssignableFrom(type) && asset is GameObject prefab)
            {
                return prefab.GetComponent(type);
            }
            return type.IsInstanceOfType(asset) ? asset : null;
        }

        private static string Find(string folder, string name, Type type)
        {
            if (!Directory.Exists(folder))
            {
                return null;
            }
            string direct = Path.Combine(folder, name);
            // A name given with its extension is found here even for Resources.Load, where Unity
            // finds nothing unless the extension is left out of the path.
            if (File.Exists(direct) && Path.HasExtension(name))
            {
                return direct;
            }
            string dir = Path.GetDirectoryName(direct);
            string baseName = Path.GetFileName(direct);
            if (!Directory.Exists(dir))
            {
                return null;
            }
            string[] files = Directory.GetFiles(dir).Where(f => string.Equals(Path.GetFileNameWithoutExtension(f), baseName, StringComparison.OrdinalIgnoreCase)).OrderBy(f => f, StringComparer.Ordinal).ToArray();
            bool wantsText = type == typeof(TextAsset);
            foreach (string f in files)
            {
                string ext = Path.GetExtension(f).ToLowerInvariant();
                bool text = s_TextExtensions.Contains(ext);
                if (wantsText ? text : (ext == ".prefab" || ext == ".manifest" || text))
                {
                    return f;
                }
            }
            return null;
        }
    }

    // Builds the placeholder prefabs and scenes.
    internal static class Placeholders
    {
        private static readonly Dictionary<string, Type> s_Types = new Dictionary<string, Type>();

        internal static Type FindType(string name)
        {
            Type found;
            if (s_Types.TryGetValue(name, out found))
            {
                return found;
            }
            foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
            {
                Type[] types;
                try
                {
                    types = assembly.GetTypes();
                }
                catch (ReflectionTypeLoadException e)
                {
                    types = e.Types.Where(t => t != null).ToArray();
                }
                foreach (Type t in types)
                {
                    if (typeof(Component).IsAssignableFrom(t) && (t.FullName == name || t.Name == name))
                    {
                        if (found == null || t.Assembly != typeof(Engine).Assembly)
                        {
                            found = t;
                        }
                    }
                }
            }
            s_Types[name] = found;
            return found;
        }

        internal static GameObject LoadPrefab(string file, string name)
        {
            GameObject root = new GameObject(name, true);
            root.m_Placeholder = true;
            Engine.MakeRect(root);
            Build(file, root, p => p);
            return root;
        }

        // Loads a placeholder scene: each first part of a path is a root object of the scene.
        internal static List<GameObject> LoadScene(string file, string scene)
        {
            List<GameObject> roots = new List<GameObject>();
            GameObject holder = new GameObject(scene, true);
            holder.m_Placeholder = true;
            Build(file, holder, p => p);
            foreach (Transform t in holder.transform.m_Children.ToArray())
            {
                t.m_Parent = null;
                roots.Add(t.gameObject);
            }
            holder.transform.m_Children.Clear();
            foreach (GameObject root in roots)
            {
                foreach (Transform t in Engine.Walk(root.transform))
                {
                    t.gameObject.m_IsAsset = false;
                    t.gameObject.m_Scene = scene;
                }
                Engine.AddRoot(root);
            }
            return roots;
        }

        private static void Build(string file, GameObject root, Func<string, string> path)
        {
            List<KeyValuePair<GameObject, string>> handlers = new List<KeyValuePair<GameObject, string>>();
            List<Component> made = new List<Component>();
            List<Tuple<GameObject, string>> references = new List<Tuple<GameObject, string>>();
            List<GameObject> inactive = new List<GameObject>();
            foreach (string raw in File.ReadAllLines(file))
            {
                string line = raw.Trim();
                if (line.Length == 0 || line.StartsWith("#"))
                {
                    continue;
                }
                int colon = line.IndexOf(':');
                string objectPath = (colon < 0 ? line : line.Substring(0, colon)).Trim().Trim('/');
                string rest = colon < 0 ? "" : line.Substring(colon + 1);
                int arrow = rest.IndexOf("->", StringComparison.Ordinal);
                if (arrow >= 0)
                {
                    handlers.Add(new KeyValuePair<GameObject, string>(null, rest.Substring(arrow + 2).Trim()));
                    rest = rest.Substring(0, arrow);
                }
                GameObject go = objectPath.Length == 0 || objectPath == "." ? root : root.transform.Find(objectPath).gameObject;
                if (arrow >= 0)
                {
                    handlers[handlers.Count - 1] = new KeyValuePair<GameObject, string>(go, handlers[handlers.Count - 1].Value);
                }
                foreach (string typeName in rest.Split(new[] { ',', ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    if (typeName == "inactive")
                    {
                        inactive.Add(go);
                        continue;
                    }
                    if (typeName.Contains("="))
                    {
                        if (!SetValue(go, typeName))
                        {
                            references.Add(Tuple.Create(go, typeName));
                        }
                        continue;
                    }
                    Type type = FindType(typeName);
                    if (type == null)
                    {
                        Debug.LogError("Placeholder " + file + ": no component type " + typeName);
                        continue;
                    }
                    Component c = go.GetComponent(type);
                    if (c == null || c.GetType() != type && !(c is Transform))
                    {
                        c = Engine.AddComponent(go, type, false);
                    }
                    made.Add(c);
                }
            }
            // 'field=path' on a line points that field of the line's components at the object at
            // that path ('.' the root), or at its component of the field's type; a text field
            // takes the text itself, an enum field its member's name, a colour field '#RRGGBBAA';
            // 'tag=name' sets the object's tag.
            foreach (Tuple<GameObject, string> reference in references)
            {
                string[] parts = reference.Item2.Split(new[] { '=' }, 2);
                if (parts[0] == "tag")
                {
                    reference.Item1.tag = parts[1];
                    continue;
                }
                foreach (Component c in made.Where(m => m.gameObject == reference.Item1))
                {
                    FieldInfo f = Engine.SerializedFields(c.GetType()).FirstOrDefault(x => x.Name == parts[0]);
                    // A field of a plain type (or a list of strings, ';' between them) takes the
                    // value written, as the prefab serialized it.
                    if (f != null && (f.FieldType.IsPrimitive || f.FieldType == typeof(string)))
                    {
                        f.SetValue(c, Convert.ChangeType(parts[1], f.FieldType, System.Globalization.CultureInfo.InvariantCulture));
                    }
                    else if (f != null && f.FieldType == typeof(List<string>))
                    {
                        f.SetValue(c, new List<string>(parts[1].Split(';')));
                    }
                    else if (f != null && f.FieldType.IsEnum)
                    {
                        f.SetValue(c, Enum.Parse(f.FieldType, parts[1]));
                    }
                    else if (f != null && (f.FieldType == typeof(Color) || f.FieldType == typeof(Color32)) && ColorUtility.TryParseHtmlString(parts[1], out Color color))
                    {
                        f.SetValue(c, f.FieldType == typeof(Color) ? (object)color : (Color32)color);
                    }
                    else if (f != null)
                    {
                        GameObject target = parts[1].Trim('/') == "" || parts[1] == "." ? root : root.transform.Find(parts[1].Trim('/')).gameObject;
                        f.SetValue(c, f.FieldType == typeof(GameObject) ? target : (object)target.GetComponent(f.FieldType));
                    }
                }
            }
            foreach (Component c in made.ToArray())
            {
                FillFields(c, 0);
            }
            foreach (KeyValuePair<GameObject, string> handler in handlers)
            {
                Wire(file, root, handler.Key, handler.Value);
            }
            foreach (GameObject go in inactive)
            {
                go.m_ActiveSelf = false;
            }
        }

        // 'member=n' or 'member=x;y[;z]' (numbers) sets that number field of a component named
        // before it on the line (a prefab's kitchenId), else that vector of the object's transform,
        // a RectTransform for its size: values the code reads from the missing art and layout.
        private static bool SetValue(GameObject go, string text)
        {
            string[] parts = text.Split(new[] { '=' }, 2);
            float[] n = parts[1].Split(';').Select(x => float.TryParse(x, NumberStyles.Float, CultureInfo.InvariantCulture, out float v) ? v : float.NaN).ToArray();
            if (n.Any(float.IsNaN))
            {
                return false;
            }
            foreach (Component c in go.m_Components)
            {
                FieldInfo f = c.GetType().GetField(parts[0], BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                if (f != null && (f.FieldType == typeof(int) || f.FieldType == typeof(float)))
                {
                    f.SetValue(c, Convert.ChangeType(n[0], f.FieldType, CultureInfo.InvariantCulture));
                    return true;
                }
                if (f != null)
                {
                    return false;
                }
            }
            if (typeof(RectTransform).GetProperty(parts[0]) != null)
            {
                Engine.MakeRect(go);
            }
            PropertyInfo p = go.transform.GetType().GetProperty(parts[0]);
            if (p == null || n.Length < 2)
            {
                Debug.LogError("Placeholder: no number or vector " + parts[0]);
                return true;
            }
            p.SetValue(go.transform, p.PropertyType == typeof(Vector2) ? (object)new Vector2(n[0], n[1]) : new Vector3(n[0], n[1], n.Length > 2 ? n[2] : 0f));
            return true;
        }

        // A null serialized field of a component or GameObject type gets a blank child named after
        // the field, holding that component; not one hidden from the Inspector, which no prefab wires.
        internal static void FillFields(Component c, int depth)
        {
            if (depth > 3 || c.GetType().Assembly == typeof(Engine).Assembly)
            {
                return;
            }
            foreach (FieldInfo f in Engine.SerializedFields(c.GetType()))
            {
                Type t = f.FieldType;
                if (f.IsDefined(typeof(HideInInspector), true))
                {
                    continue;
                }
                if (t.IsArray || t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>))
                {
                    FillList(c, f, t.IsArray ? t.GetElementType() : t.GetGenericArguments()[0], depth);
                    continue;
                }
                bool isObject = t == typeof(GameObject) || (typeof(Component).IsAssignableFrom(t) && !t.IsAbstract);
                if (!isObject || f.GetValue(c) as Object != null)
                {
                    continue;
                }
                // A field of a project component type that an object above holds points at it, as
                // a prefab's part points at the panel it belongs to.
                Component above = null;
                for (Transform p = c.transform.parent; p != null && above == null && t != typeof(GameObject) && t.Assembly != typeof(Engine).Assembly; p = p.parent)
                {
                    above = p.gameObject.GetComponent(t);
                }
                if (above != null)
                {
                    f.SetValue(c, above);
                    continue;
                }
                Transform child = c.transform.FindExisting(f.Name) ?? Engine.NewPlaceholder(f.Name, c.transform);
                if (t == typeof(GameObject))
                {
                    f.SetValue(c, child.gameObject);
                    continue;
                }
                Component value = child.gameObject.GetComponent(t);
                bool added = value == null;
                if (added)
                {
                    value = Engine.AddComponent(child.gameObject, t, false);
                }
                f.SetValue(c, value);
                if (added && value != null)
                {
                    FillFields(value, depth + 1);
                }
            }
        }

        // An empty list or array field of a component or GameObject type takes the children named
        // '<field>[0]', '<field>[1]'... that the placeholder's lines made, in that order.
        private static void FillList(Component c, FieldInfo f, Type item, int depth)
        {
            IList list = f.GetValue(c) as IList;
            bool isObject = item == typeof(GameObject) || (typeof(Component).IsAssignableFrom(item) && !item.IsAbstract);
            ArrayList items = new ArrayList();
            Transform child;
            while (isObject && (list == null || list.Count == 0) && (child = c.transform.FindExisting(f.Name + "[" + items.Count + "]")) != null)
            {
                if (item == typeof(GameObject))
                {
                    items.Add(child.gameObject);
                    continue;
                }
                Component value = child.gameObject.GetComponent(item) ?? Engine.AddComponent(child.gameObject, item, false);
                FillFields(value, depth + 1);
                items.Add(value);
            }
            if (items.Count > 0)
            {
                f.SetValue(c, f.FieldType.IsArray ? items.ToArray(item) : Activator.CreateInstance(f.FieldType, new object[] { items.ToArray(item) }));
            }
            // A sized array's empty item i takes the child '<field>[i]' too.
            for (int i = 0; isObject && list is Array && i < list.Count; i++)
            {
                if (list[i] as Object == null && (child = c.transform.FindExisting(f.Name + "[" + i + "]")) != null)
                {
                    if (item == typeof(GameObject))
                    {
                        list[i] = child.gameObject;
                        continue;
                    }
                    Component value = child.gameObject.GetComponent(item) ?? Engine.AddComponent(child.gameObject, item, false);
                    FillFields(value, depth + 1);
                    list[i] = value;
                }
            }
        }

        private static void Wire(string file, GameObject root, GameObject go, string handler)
        {
            int paren = handler.IndexOf('(');
            int dot = (paren < 0 ? handler : handler.Substring(0, paren)).LastIndexOf('.');
            Component target = null;
            if (dot > 0)
            {
                string typeName = handler.Substring(0, dot);
                for (Transform t = go.transform; t != null && target == null; t = t.parent)
                {
                    target = t.gameObject.ComponentNamed(typeName);
                }
                if (target == null)
                {
                    target = Engine.Walk(root.transform).Select(t => t.gameObject.ComponentNamed(typeName)).FirstOrDefault(c => c != null);
                }
            }
            UnityEventBase onClick = go.GetComponent<UI.Button>()?.onClick;
            if (target == null || onClick == null)
            {
                Debug.LogError("Placeholder " + file + ": cannot wire " + handler);
                return;
            }
            onClick.AddPersistentCall(target, handler.Substring(dot + 1));
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public enum LoadSceneMode
    {
        Single,
        Additive
    }

    public struct Scene
    {
        internal string m_Name;

        public string name
        {
            get { return m_Name; }
        }

    }

    // Scenes are loaded at the start of the next frame, as in Unity. A scene is the placeholder
    // file src/Assets/Scenes/<name>.unity when there is one, else an empty scene.
    public static class SceneManager
    {
        internal static string s_ActiveScene = "";
        internal static readonly List<string> s_Loaded = new List<string>();

        public static event UnityAction<Scene, LoadSceneMode> sceneLoaded;

        public static event UnityAction<Scene> sceneUnloaded;

        public static Scene GetActiveScene()
        {
            return new Scene { m_Name = s_ActiveScene };
        }

        // The scene the host builds in code (the start scene) takes this name.
        internal static void SetStartScene(string name)
        {
            s_ActiveScene = name;
            s_Loaded.Clear();
            s_Loaded.Add(name);
        }

        public static void LoadScene(string sceneName)
        {
            LoadScene(sceneName, LoadSceneMode.Single);
        }

        public static void LoadScene(string sceneName, LoadSceneMode mode)
        {
            LoadSceneAsync(sceneName, mode);
        }

        public static AsyncOperation LoadSceneAsync(string sceneName)
        {
            return LoadSceneAsync(sceneName, LoadSceneMode.Single);
        }

        public static AsyncOperation LoadSceneAsync(string sceneName, LoadSceneMode mode)
        {
            AsyncOperation op = new AsyncOperation();
            op.m_Work = () => Load(sceneName, mode);
            Engine.RunOperation(op);
            return op;
        }

        public static AsyncOperation UnloadSceneAsync(string sceneName)
        {
            AsyncOperation op = new AsyncOperation();
            // Unload runs for any name here and always raises sceneUnloaded, unlike Unity, which
            // refuses with an error to unload a scene that is not loaded or the last loaded scene.
            op.m_Work = () => Unload(sceneName);
            Engine.RunOperation(op);
            return op;
        }

        private static void Load(string sceneName, LoadSceneMode mode)
        {
            if (mode == LoadSceneMode.Single)
            {
                foreach (string loaded in s_Loaded.ToArray())
                {
                    Unload(loaded);
                }
                s_ActiveScene = sceneName;
            }
            s_Loaded.Add(sceneName);
            string file = Path.Combine(Application.dataPath, "Scenes", sceneName + ".unity");
            // A scene with no placeholder file loads here as an empty scene, unlike Unity, which
            // logs an error and loads nothing for a name that is not in the build.
            List<GameObject> roots = File.Exists(file) ? Placeholders.LoadScene(file, sceneName) : new List<GameObject>();
            foreach (GameObject root in roots)
            {
                Engine.WakeTree(root);
            }
            sceneLoaded?.Invoke(new Scene { m_Name = sceneName }, mode);
        }

        private static void Unload(string sceneName)
        {
            foreach (GameObject root in Engine.Roots())
            {
                if (root.m_Scene == sceneName && !root.m_DontDestroy)
                {
                    Engine.DestroyNow(root);
                }
            }
            s_Loaded.Remove(sceneName);
            sceneUnloaded?.Invoke(new Scene { m_Name = sceneName });
        }
    }
}
