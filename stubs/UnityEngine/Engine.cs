// Stand-in for the Unity engine's runtime core: the live objects, the messages it sends to
// MonoBehaviours (Awake, OnEnable, Start, Update, LateUpdate, OnDisable, OnDestroy), coroutines,
// Invoke timers, deferred Destroy and Instantiate. StandInPlayer (Player.cs) drives the frames.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    internal static class Engine
    {
        private static readonly List<GameObject> s_Roots = new List<GameObject>();
        private static readonly List<Behaviour> s_Behaviours = new List<Behaviour>();
        private static readonly List<Coroutine> s_Coroutines = new List<Coroutine>();
        private static readonly List<InvokeTimer> s_Invokes = new List<InvokeTimer>();
        private static readonly List<KeyValuePair<Object, float>> s_DestroyQueue = new List<KeyValuePair<Object, float>>();
        private static readonly List<AsyncOperation> s_Operations = new List<AsyncOperation>();
        private static readonly Dictionary<Behaviour, LifeState> s_States = new Dictionary<Behaviour, LifeState>();
        private static readonly Dictionary<string, MethodInfo> s_Methods = new Dictionary<string, MethodInfo>();
        private static int s_Frame;

        private sealed class LifeState
        {
            public bool Awoken;
            public bool Started;
            public bool Enabled;
            public int Order;
        }

        private sealed class InvokeTimer
        {
            public MonoBehaviour Owner;
            public string Method;
            public float Time;
            public float Rate;
            public int Frame;
        }

        internal static readonly List<Exception> Exceptions = new List<Exception>();

        internal static int Frame
        {
            get { return s_Frame; }
        }

        // ---- objects ----

        internal static void AddRoot(GameObject go)
        {
            if (!s_Roots.Contains(go))
            {
                s_Roots.Add(go);
            }
        }

        internal static void RemoveRoot(GameObject go)
        {
            s_Roots.Remove(go);
        }

        internal static GameObject[] Roots()
        {
            return s_Roots.Where(r => !r.m_Destroyed).ToArray();
        }

        internal static IEnumerable<Transform> AllTransforms()
        {
            foreach (GameObject root in Roots())
            {
                foreach (Transform t in Walk(root.transform))
                {
                    yield return t;
                }
            }
        }

        internal static IEnumerable<Transform> Walk(Transform t)
        {
            yield return t;
            foreach (Transform child in t.m_Children.ToArray())
            {
                foreach (Transform d in Walk(child))
                {
                    yield return d;
                }
            }
        }

        internal static IEnumerable<Component> AllComponents()
        {
            foreach (Transform t in AllTransforms())
            {
                foreach (Component c in t.gameObject.m_Components.ToArray())
                {
                    yield return c;
                }
            }
        }

        // Clears every object and timer: a fresh start for the player and for tests.
        internal static void Reset()
        {
            foreach (GameObject root in Roots())
            {
                DestroyNow(root);
            }
            s_Roots.Clear();
            s_Behaviours.Clear();
            s_States.Clear();
            s_Coroutines.Clear();
            s_Invokes.Clear();
            s_DestroyQueue.Clear();
            s_Operations.Clear();
            Exceptions.Clear();
        }

        internal static Component AddComponent(GameObject go, Type type, bool wake)
        {
            if (go.m_Destroyed)
            {
                return null;
            }
            if (typeof(Transform).IsAssignableFrom(type))
            {
                if (type == typeof(RectTransform))
                {
                    MakeRect(go);
                }
                return go.m_Transform;
            }
            foreach (RequireComponent req in type.GetCustomAttributes(typeof(RequireComponent), true))
            {
                foreach (Type t in new[] { req.m_Type0, req.m_Type1, req.m_Type2 })
                {
                    if (t != null && go.GetComponent(t) == null)
                    {
                        AddComponent(go, t, wake);
                    }
                }
            }
            if (type.Namespace == "UnityEngine.UI" || type.Namespace == "UnityEngine.EventSystems" || typeof(Canvas).IsAssignableFrom(type))
            {
                MakeRect(go);
            }
            Component c = (Component)Activator.CreateInstance(type, true);
            c.m_GameObject = go;
            SerializedDefaults(c);
            go.m_Components.Add(c);
            if (c is Behaviour b)
            {
                s_States[b] = new LifeState { Order = s_Behaviours.Count };
                s_Behaviours.Add(b);
                if (wake && go.activeInHierarchy)
                {
                    Wake(b);
                }
            }
            return c;
        }

        // A UI object's Transform is a RectTransform; adding a UI component turns it into one.
        internal static void MakeRect(GameObject go)
        {
            Transform old = go.m_Transform;
            if (old is RectTransform)
            {
                return;
            }
            RectTransform rt = new RectTransform();
            rt.m_GameObject = go;
            rt.m_Parent = old.m_Parent;
            rt.m_Children = old.m_Children;
            rt.m_LocalPosition = old.m_LocalPosition;
            rt.m_LocalRotation = old.m_LocalRotation;
            rt.m_LocalScale = old.m_LocalScale;
            foreach (Transform child in rt.m_Children)
            {
                child.m_Parent = rt;
            }
            if (old.m_Parent != null)
            {
                List<Transform> siblings = old.m_Parent.m_Children;
                siblings[siblings.IndexOf(old)] = rt;
            }
            go.m_Components[go.m_Components.IndexOf(old)] = rt;
            go.m_Transform = rt;
        }

        // Unity gives serialized fields of a new component their serialized defaults: an empty
        // string, array or list, and a new instance of a [Serializable] class.
        private static void SerializedDefaults(Component c)
        {
            if (c.GetType().Assembly == typeof(Engine).Assembly)
            {
                return;
            }
            foreach (FieldInfo f in SerializedFields(c.GetType()))
            {
                if (f.GetValue(c) != null)
                {
                    continue;
                }
                Type t = f.FieldType;
                if (t == typeof(string))
                {
                    f.SetValue(c, "");
                }
                else if (t.IsArray && t.GetArrayRank() == 1)
                {
                    f.SetValue(c, Array.CreateInstance(t.GetElementType(), 0));
                }
                else if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>))
                {
                    f.SetValue(c, Activator.CreateInstance(t));
                }
                else if (t.IsClass && !typeof(Object).IsAssignableFrom(t) && t.IsSerializable && !typeof(Delegate).IsAssignableFrom(t) && t.GetConstructor(Type.EmptyTypes) != null)
                {
                    f.SetValue(c, Activator.CreateInstance(t));
                }
            }
        }

        private static readonly Dictionary<Type, FieldInfo[]> s_Serialized = new Dictionary<Type, FieldInfo[]>();

        internal static FieldInfo[] SerializedFields(Type type)
        {
            FieldInfo[] fields;
            if (s_Serialized.TryGetValue(type, out fields))
            {
                return fields;
            }
            List<FieldInfo> list = new List<FieldInfo>();
            for (Type t = type; t != null && t.Assembly != typeof(Engine).Assembly; t = t.BaseType)
            {
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    bool serialized = (f.IsPublic || f.IsDefined(typeof(SerializeField), true)) && !f.IsNotSerialized && !f.IsInitOnly;
                    if (serialized)
                    {
                        list.Add(f);
                    }
                }
            }
            fields = list.ToArray();
            s_Serialized[type] = fields;
            return fields;
        }

        // ---- messages ----

        private static MethodInfo FindMethod(Type type, string name, int args)
        {
            string key = type.FullName + ":" + name + ":" + args;
            MethodInfo found;
            if (s_Methods.TryGetValue(key, out found))
            {
                return found;
            }
            for (Type t = type; t != null && found == null; t = t.BaseType)
            {
                foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (m.Name == name && m.GetParameters().Length == args && !m.IsGenericMethodDefinition)
                    {
                        found = m;
                        break;
                    }
                }
            }
            s_Methods[key] = found;
            return found;
        }

        // An exception of game code that the engine caught: kept for the tests and written to stderr
        // whatever the game's logger says (the game turns it off at start).
        internal static void Report(Exception e)
        {
            if (e is TargetInvocationException && e.InnerException != null)
            {
                e = e.InnerException;
            }
            Exceptions.Add(e);
            Console.Error.WriteLine("Exception " + e.GetType().Name + ": " + e.Message + "\n" + e.StackTrace);
        }

        // Sends a message that takes no argument; a Start that is a coroutine runs as one.
        internal static void Send(Behaviour b, string message)
        {
            MethodInfo m = FindMethod(b.GetType(), message, 0);
            if (m == null)
            {
                return;
            }
            try
            {
                object result = m.Invoke(b, null);
                if (result is IEnumerator routine && b is MonoBehaviour mb)
                {
                    StartCoroutine(mb, routine, null);
                }
            }
            catch (Exception e)
            {
                Report(e);
            }
        }

        internal static object CallByName(MonoBehaviour mb, string name, object value)
        {
            MethodInfo m = FindMethod(mb.GetType(), name, value == null ? 0 : 1) ?? FindMethod(mb.GetType(), name, value == null ? 1 : 0);
            if (m == null)
            {
                return null;
            }
            try
            {
                ParameterInfo[] parameters = m.GetParameters();
                if (value is string text && parameters.Length == 1 && parameters[0].ParameterType != typeof(string))
                {
                    value = Convert.ChangeType(text, parameters[0].ParameterType, System.Globalization.CultureInfo.InvariantCulture);
                }
                object[] args = parameters.Length == 0 ? null : new[] { value };
                return m.Invoke(mb, args);
            }
            catch (Exception e)
            {
                Report(e);
                return null;
            }
        }

        internal static void SendToAll(string message, object value)
        {
            foreach (Behaviour b in s_Behaviours.ToArray())
            {
                if (b is MonoBehaviour mb && !b.m_Destroyed && b.gameObject.activeInHierarchy && FindMethod(b.GetType(), message, 1) != null)
                {
                    CallByName(mb, message, value);
                }
                else if (b is MonoBehaviour mb0 && !b.m_Destroyed && b.gameObject.activeInHierarchy && value == null && FindMethod(b.GetType(), message, 0) != null)
                {
                    CallByName(mb0, message, null);
                }
            }
        }

        private static LifeState State(Behaviour b)
        {
            LifeState s;
            return s_States.TryGetValue(b, out s) ? s : null;
        }

        private static void Wake(Behaviour b)
        {
            LifeState s = State(b);
            if (s == null || b.m_Destroyed)
            {
                return;
            }
            if (!s.Awoken)
            {
                s.Awoken = true;
                Send(b, "Awake");
            }
            if (b.m_Enabled && !s.Enabled && b.isActiveAndEnabled)
            {
                s.Enabled = true;
                Send(b, "OnEnable");
            }
        }

        private static void Sleep(Behaviour b)
        {
            LifeState s = State(b);
            if (s != null && s.Enabled)
            {
                s.Enabled = false;
                Send(b, "OnDisable");
            }
        }

        internal static void ActivationChanged(GameObject go, bool before)
        {
            bool after = go.activeInHierarchy;
            if (before == after)
            {
                return;
            }
            if (after)
            {
                WakeTree(go);
            }
            else
            {
                foreach (Transform t in Walk(go.transform))
                {
                    foreach (Component c in t.gameObject.m_Components.ToArray())
                    {
                        if (c is Behaviour b)
                        {
                            Sleep(b);
                            if (b is MonoBehaviour mb)
                            {
                                StopCoroutines(mb, r => true);
                            }
                        }
                    }
                }
            }
        }

        internal static void WakeTree(GameObject go)
        {
            if (!go.activeInHierarchy)
            {
                return;
            }
            foreach (Component c in go.m_Components.ToArray())
            {
                if (c is Behaviour b && go.activeInHierarchy)
                {
                    Wake(b);
                }
            }
            foreach (Transform child in go.transform.m_Children.ToArray())
            {
                WakeTree(child.gameObject);
            }
        }

        internal static void EnabledChanged(Behaviour b, bool before)
        {
            bool after = b.isActiveAndEnabled;
            if (after && !before)
            {
                Wake(b);
            }
            else if (before && !after)
            {
                Sleep(b);
            }
        }

        // ---- destroy ----

        internal static void ScheduleDestroy(Object obj, float t)
        {
            s_DestroyQueue.Add(new KeyValuePair<Object, float>(obj, Time.time + t));
        }

        internal static void DestroyNow(Object obj)
        {
            if (obj.m_Destroyed)
            {
                return;
            }
            if (obj is GameObject go)
            {
                List<Transform> tree = Walk(go.transform).ToList();
                foreach (Transform t in tree)
                {
                    foreach (Component c in t.gameObject.m_Components.ToArray())
                    {
                        if (c is Behaviour b)
                        {
                            Sleep(b);
                        }
                    }
                }
                foreach (Transform t in tree)
                {
                    foreach (Component c in t.gameObject.m_Components.ToArray())
                    {
                        EndComponent(c);
                    }
                    t.gameObject.m_Destroyed = true;
                }
                if (go.transform.m_Parent != null)
                {
                    go.transform.m_Parent.m_Children.Remove(go.transform);
                }
                s_Roots.Remove(go);
            }
            else if (obj is Transform)
            {
                Debug.LogError("Destroying the transform component is not allowed.");
            }
            else if (obj is Component comp)
            {
                if (comp is Behaviour b)
                {
                    Sleep(b);
                }
                EndComponent(comp);
                comp.gameObject.m_Components.Remove(comp);
            }
            else
            {
                obj.m_Destroyed = true;
            }
        }

        private static void EndComponent(Component c)
        {
            if (c.m_Destroyed)
            {
                return;
            }
            if (c is Behaviour b)
            {
                LifeState s = State(b);
                if (s != null && s.Awoken)
                {
                    Send(b, "OnDestroy");
                }
                if (b is MonoBehaviour mb)
                {
                    StopCoroutines(mb, r => true);
                    CancelInvokes(mb, null);
                }
                s_States.Remove(b);
                s_Behaviours.Remove(b);
            }
            c.m_Destroyed = true;
        }

        // ---- instantiate ----

        internal static Object Clone(Object original, Transform parent, bool worldStays)
        {
            if (original == null)
            {
                throw new ArgumentException("The Object you want to instantiate is null.");
            }
            GameObject source = original as GameObject ?? (original as Component)?.gameObject;
            if (source == null)
            {
                // This stub makes a shallow copy, so arrays, lists and other reference fields stay
                // shared with the original; Unity instead gives the clone its own copy of the
                // serialized data.
                Object copy = (Object)typeof(object).GetMethod("MemberwiseClone", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(original, null);
                copy.name = original.name + "(Clone)";
                return copy;
            }
            Dictionary<Object, Object> map = new Dictionary<Object, Object>(ReferenceEqualityComparer.Instance);
            GameObject clone = CopyTree(source, map);
            clone.name = source.name + "(Clone)";
            foreach (KeyValuePair<Object, Object> pair in map.ToArray())
            {
                if (pair.Key is Component from && !(from is Transform))
                {
                    CopyFields(from, (Component)pair.Value, map);
                }
            }
            foreach (Transform t in Walk(clone.transform))
            {
                t.gameObject.m_IsAsset = false;
            }
            clone.m_Scene = SceneManagement.SceneManager.s_ActiveScene;
            if (parent != null)
            {
                clone.transform.m_Parent = parent;
                parent.m_Children.Add(clone.transform);
            }
            else
            {
                // A parentless clone takes the source's local position, rotation and scale, so a
                // source that has a parent places its clone elsewhere than Unity, which gives a
                // parentless clone the original's world position and rotation.
                AddRoot(clone);
            }
            if (worldStays && parent != null)
            {
                // Only the world position is kept here; Unity, when instantiating in world space,
                // keeps the world rotation and scale as well.
                clone.transform.position = source.transform.position;
            }
            WakeTree(clone);
            return map[original];
        }

        private static GameObject CopyTree(GameObject source, Dictionary<Object, Object> map)
        {
            GameObject go = new GameObject(source.name, true);
            map[source] = go;
            go.m_ActiveSelf = source.m_ActiveSelf;
            go.m_Placeholder = source.m_Placeholder;
            go.layer = source.layer;
            go.tag = source.tag;
            Transform st = source.transform;
            if (st is RectTransform srt)
            {
                MakeRect(go);
                RectTransform rt = (RectTransform)go.m_Transform;
                rt.anchorMin = srt.anchorMin;
                rt.anchorMax = srt.anchorMax;
                rt.pivot = srt.pivot;
                rt.sizeDelta = srt.sizeDelta;
            }
            go.m_Transform.m_LocalPosition = st.m_LocalPosition;
            go.m_Transform.m_LocalRotation = st.m_LocalRotation;
            go.m_Transform.m_LocalScale = st.m_LocalScale;
            map[st] = go.m_Transform;
            foreach (Component c in source.m_Components)
            {
                if (c is Transform || c.m_Destroyed)
                {
                    continue;
                }
                Component copy = AddComponent(go, c.GetType(), false);
                if (c is Behaviour b)
                {
                    ((Behaviour)copy).m_Enabled = b.m_Enabled;
                }
                map[c] = copy;
            }
            foreach (Transform child in st.m_Children)
            {
                GameObject childCopy = CopyTree(child.gameObject, map);
                childCopy.m_Transform.m_Parent = go.m_Transform;
                go.m_Transform.m_Children.Add(childCopy.m_Transform);
            }
            return go;
        }

        private static void CopyFields(Component from, Component to, Dictionary<Object, Object> map)
        {
            for (Type t = from.GetType(); t != null && t != typeof(Behaviour) && t != typeof(Component); t = t.BaseType)
            {
                bool engine = t.Assembly == typeof(Engine).Assembly;
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    // Unity serializes no dictionary: the copy keeps the one its constructor made.
                    bool serialized = engine || ((f.IsPublic || f.IsDefined(typeof(SerializeField), true)) && !f.IsNotSerialized && !typeof(IDictionary).IsAssignableFrom(f.FieldType));
                    if (serialized && !f.IsInitOnly)
                    {
                        f.SetValue(to, CopyValue(f.GetValue(from), map, 0));
                    }
                }
            }
        }

        private static object CopyValue(object value, Dictionary<Object, Object> map, int depth)
        {
            if (value == null || value is string || value.GetType().IsValueType || value is Delegate)
            {
                return value;
            }
            if (value is Object o)
            {
                Object mapped;
                return map.TryGetValue(o, out mapped) ? mapped : o;
            }
            if (value is Array array)
            {
                Array copy = Array.CreateInstance(array.GetType().GetElementType(), array.Length);
                for (int i = 0; i < array.Length; i++)
                {
                    copy.SetValue(CopyValue(array.GetValue(i), map, depth), i);
                }
                return copy;
            }
            if (value is IList list && value.GetType().IsGenericType && value.GetType().GetGenericTypeDefinition() == typeof(List<>))
            {
                IList copy = (IList)Activator.CreateInstance(value.GetType());
                foreach (object item in list)
                {
                    copy.Add(CopyValue(item, map, depth));
                }
                return copy;
            }
            if (value is Events.UnityEventBase ev)
            {
                return ev.CloneFor(map);
            }
            Type type = value.GetType();
            if (type.IsSerializable && depth < 8 && type.GetConstructor(Type.EmptyTypes) != null && !(value is IDictionary))
            {
                object copy = Activator.CreateInstance(type);
                foreach (FieldInfo f in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
                {
                    if (!f.IsNotSerialized && !f.IsInitOnly)
                    {
                        f.SetValue(copy, CopyValue(f.GetValue(value), map, depth + 1));
                    }
                }
                return copy;
            }
            // A value whose type is not serializable is shared with the original here, whereas
            // Unity does not serialize such a field, so its clone would not receive the original's
            // value.
            return value;
        }

        internal static Transform NewPlaceholder(string name, Transform parent)
        {
            GameObject go = new GameObject(name, true);
            go.m_Placeholder = true;
            MakeRect(go);
            go.m_Transform.m_Parent = parent;
            parent.m_Children.Add(go.m_Transform);
            go.m_IsAsset = parent.gameObject.m_IsAsset;
            go.m_Scene = parent.gameObject.m_Scene;
            return go.m_Transform;
        }

        // ---- coroutines ----

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine, string methodName)
        {
            if (routine == null)
            {
                return null;
            }
            if (!owner.gameObject.activeInHierarchy)
            {
                Debug.LogError("Coroutine couldn't be started because the the game object '" + owner.name + "' is inactive!");
                return null;
            }
            Coroutine c = new Coroutine { m_Owner = owner, m_Root = routine, m_MethodName = methodName };
            c.m_Stack.Push(routine);
            s_Coroutines.Add(c);
            Advance(c);
            return c;
        }

        private static void Advance(Coroutine c)
        {
            c.m_Waiting = null;
            c.m_LastFrame = s_Frame;
            while (!c.m_Done)
            {
                IEnumerator top = c.m_Stack.Peek();
                bool more;
                try
                {
                    more = top.MoveNext();
                }
                catch (Exception e)
                {
                    Report(e);
                    Finish(c);
                    return;
                }
                if (!more)
                {
                    c.m_Stack.Pop();
                    if (c.m_Stack.Count == 0)
                    {
                        Finish(c);
                    }
                    continue;
                }
                object y = top.Current;
                if (y is IEnumerator nested && !(y is CustomYieldInstruction))
                {
                    c.m_Stack.Push(nested);
                    continue;
                }
                if (y is WaitForSeconds wait)
                {
                    c.m_WaitUntil = Time.time + wait.m_Seconds;
                }
                c.m_Waiting = y ?? c;
                if (y is AsyncOperation op)
                {
                    RunOperation(op);
                }
                return;
            }
        }

        private static void Finish(Coroutine c)
        {
            c.m_Done = true;
            s_Coroutines.Remove(c);
        }

        private static bool Ready(Coroutine c, bool endOfFrame)
        {
            object w = c.m_Waiting;
            if (w is WaitForEndOfFrame)
            {
                return endOfFrame;
            }
            if (endOfFrame || c.m_LastFrame == s_Frame)
            {
                return false;
            }
            if (w is WaitForSeconds)
            {
                return Time.time >= c.m_WaitUntil - 1e-5f;
            }
            if (w is CustomYieldInstruction custom)
            {
                return !custom.keepWaiting;
            }
            if (w is Coroutine other && other != c)
            {
                return other.m_Done;
            }
            if (w is AsyncOperation op)
            {
                return op.isDone;
            }
            return true;
        }

        private static void ResumeCoroutines(bool endOfFrame)
        {
            foreach (Coroutine c in s_Coroutines.ToArray())
            {
                if (!c.m_Done && !c.m_Owner.m_Destroyed && Ready(c, endOfFrame))
                {
                    Advance(c);
                }
            }
        }

        internal static void StopCoroutines(MonoBehaviour owner, Func<Coroutine, bool> which)
        {
            foreach (Coroutine c in s_Coroutines.ToArray())
            {
                if (c.m_Owner == (object)owner && which(c))
                {
                    Finish(c);
                }
            }
        }

        // ---- invoke ----

        internal static void AddInvoke(MonoBehaviour owner, string method, float time, float rate)
        {
            s_Invokes.Add(new InvokeTimer { Owner = owner, Method = method, Time = Time.time + Math.Max(0f, time), Rate = rate, Frame = s_Frame });
        }

        internal static void CancelInvokes(MonoBehaviour owner, string method)
        {
            s_Invokes.RemoveAll(i => i.Owner == (object)owner && (method == null || i.Method == method));
        }

        internal static bool IsInvoking(MonoBehaviour owner, string method)
        {
            return s_Invokes.Any(i => i.Owner == (object)owner && (method == null || i.Method == method));
        }

        // A call asked for during this frame waits for the next one ("the next Update cycle", as
        // Unity says of a time of 0), after the Start of an object enabled meanwhile.
        private static void RunInvokes()
        {
            foreach (InvokeTimer timer in s_Invokes.OrderBy(i => i.Time).ToArray())
            {
                if (!s_Invokes.Contains(timer) || timer.Time > Time.time + 1e-5f || timer.Frame == s_Frame)
                {
                    continue;
                }
                if (timer.Owner.m_Destroyed)
                {
                    s_Invokes.Remove(timer);
                    continue;
                }
                if (timer.Rate > 0f)
                {
                    timer.Time += timer.Rate;
                }
                else
                {
                    s_Invokes.Remove(timer);
                }
                CallByName(timer.Owner, timer.Method, null);
            }
        }

        // ---- async operations ----

        internal static void RunOperation(AsyncOperation op)
        {
            if (!s_Operations.Contains(op) && !op.isDone)
            {
                s_Operations.Add(op);
            }
        }

        // ---- the frame ----

        internal static void RunFrame(float step)
        {
            // This stub's frame sends no FixedUpdate, unlike Unity, which calls FixedUpdate on its
            // fixed timestep ahead of Update.
            s_Frame++;
            Time.Advance(step);
            foreach (AsyncOperation op in s_Operations.ToArray())
            {
                s_Operations.Remove(op);
                // Every pending operation completes at the start of the next frame here, whatever
                // its work; in Unity an operation such as a scene load can take several frames.
                op.Complete();
            }
            foreach (Behaviour b in s_Behaviours.ToArray())
            {
                LifeState s = State(b);
                if (s != null && !s.Started && b.isActiveAndEnabled)
                {
                    s.Started = true;
                    Send(b, "Start");
                }
            }
            foreach (Behaviour b in s_Behaviours.ToArray())
            {
                LifeState s = State(b);
                if (s != null && s.Started && b.isActiveAndEnabled)
                {
                    Send(b, "Update");
                }
            }
            RunInvokes();
            ResumeCoroutines(false);
            foreach (Behaviour b in s_Behaviours.ToArray())
            {
                LifeState s = State(b);
                if (s != null && s.Started && b.isActiveAndEnabled)
                {
                    Send(b, "LateUpdate");
                }
            }
            ResumeCoroutines(true);
            foreach (KeyValuePair<Object, float> item in s_DestroyQueue.ToArray())
            {
                if (item.Value <= Time.time + 1e-5f)
                {
                    s_DestroyQueue.Remove(item);
                    if (!item.Key.m_Destroyed)
                    {
                        DestroyNow(item.Key);
                    }
                }
            }
        }
    }
}
