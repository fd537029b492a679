// Stand-in for iTween (Bob Berkebile's tweening plug-in) and its iTweenPath component: ValueTo
// tweens run on the stand-in engine's time by a hidden "[iTween]" object and call their
// "onupdate"/"oncomplete" methods by name, as iTween does; named paths are the enabled iTweenPaths.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.ExceptionServices;
using UnityEngine;

public static class iTween
{
    private sealed class Running
    {
        public GameObject target;
        public float from, to, time, elapsed, createdAt;
        public bool paused;
        public string onUpdate, onComplete;
        public GameObject onUpdateTarget, onCompleteTarget;
        public object onCompleteParams;
    }

    private sealed class iTweenComponent : MonoBehaviour
    {
        private void Update()
        {
            iTween.Step();
        }

        private void OnDestroy()
        {
            if (s_Driver == this)
            {
                s_Running.Clear();
            }
        }
    }

    private static readonly List<Running> s_Running = new List<Running>();
    private static iTweenComponent s_Driver;

    // The arguments as a table: name, value, name, value...
    public static Hashtable Hash(params object[] args)
    {
        Hashtable table = new Hashtable(args.Length / 2);
        if (args.Length % 2 != 0)
        {
            Debug.LogError("Tween Error: Hash requires an even number of arguments!");
            return null;
        }
        for (int i = 0; i < args.Length; i += 2)
        {
            table[args[i]] = args[i + 1];
        }
        return table;
    }

    // Runs a float from "from" to "to" over "time" seconds (1 by default, linearly), calling
    // "onupdate" with the value each frame and "oncomplete" (with "oncompleteparams") at the end.
    public static void ValueTo(GameObject target, Hashtable args)
    {
        if (target == null || args == null || !args.ContainsKey("from") || !args.ContainsKey("to"))
        {
            Debug.LogError("iTween Error: ValueTo() requires a target, 'from' and 'to' values.");
            return;
        }
        if (s_Driver == null)
        {
            GameObject go = new GameObject("[iTween]");
            UnityEngine.Object.DontDestroyOnLoad(go);
            s_Driver = go.AddComponent<iTweenComponent>();
        }
        s_Running.Add(new Running
        {
            target = target,
            from = Convert.ToSingle(args["from"]),
            to = Convert.ToSingle(args["to"]),
            time = args.ContainsKey("time") ? Convert.ToSingle(args["time"]) : 1f,
            createdAt = Time.realtimeSinceStartup,
            onUpdate = args["onupdate"] as string,
            onUpdateTarget = args["onupdatetarget"] as GameObject ?? target,
            onComplete = args["oncomplete"] as string,
            onCompleteTarget = args["oncompletetarget"] as GameObject ?? target,
            onCompleteParams = args["oncompleteparams"]
        });
    }

    public static void Stop(GameObject target)
    {
        s_Running.RemoveAll(r => r.target == (object)target);
    }

    public static void Pause(GameObject target)
    {
        s_Running.ForEach(r => r.paused |= r.target == (object)target);
    }

    public static void Resume(GameObject target)
    {
        s_Running.ForEach(r => r.paused &= r.target != (object)target);
    }

    // A gizmo line through the points: nothing is drawn here.
    public static void DrawLine(Vector3[] line, Color color)
    {
    }

    // Advances the tweens of active objects (an iTween lives on its object); drops those of
    // destroyed objects.
    private static void Step()
    {
        s_Running.RemoveAll(r => r.target == null);
        Exception error = null;
        foreach (Running r in s_Running.ToArray())
        {
            if (r.paused || !r.target.activeInHierarchy || r.createdAt == Time.realtimeSinceStartup || !s_Running.Contains(r))
            {
                continue;
            }
            try
            {
                r.elapsed += Time.deltaTime;
                bool done = !(r.elapsed < r.time);
                float value = done ? r.to : r.from + (r.to - r.from) * (r.elapsed / r.time);
                Call(r.onUpdateTarget, r.onUpdate, value);
                if (done && s_Running.Remove(r))
                {
                    Call(r.onCompleteTarget, r.onComplete, r.onCompleteParams);
                }
            }
            catch (Exception e)
            {
                error = error ?? e;
            }
        }
        if (error != null)
        {
            ExceptionDispatchInfo.Capture(error).Throw();
        }
    }

    // Calls the named method on every script of the object that has it (as SendMessage does).
    private static void Call(GameObject go, string method, object value)
    {
        if (string.IsNullOrEmpty(method) || go == null)
        {
            return;
        }
        foreach (MonoBehaviour mb in go.GetComponentsInChildren<MonoBehaviour>(true))
        {
            if (mb.gameObject != go)
            {
                continue;
            }
            MethodInfo m = Find(mb.GetType(), method, value == null ? 0 : 1) ?? Find(mb.GetType(), method, value == null ? 1 : 0);
            if (m == null)
            {
                continue;
            }
            try
            {
                m.Invoke(mb, m.GetParameters().Length == 0 ? null : new[] { value });
            }
            catch (TargetInvocationException e)
            {
                ExceptionDispatchInfo.Capture(e.InnerException).Throw();
            }
        }
    }

    private static MethodInfo Find(Type type, string name, int args)
    {
        for (Type t = type; t != null; t = t.BaseType)
        {
            foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
            {
                if (m.Name == name && m.GetParameters().Length == args && !m.IsGenericMethodDefinition)
                {
                    return m;
                }
            }
        }
        return null;
    }
}

// A named path of points (nodes, in world space) laid out in the scene; iTween.GetPath finds it by
// name among the enabled ones.
public class iTweenPath : MonoBehaviour
{
    private static readonly List<iTweenPath> s_Enabled = new List<iTweenPath>();

    public string pathName = "";
    public List<Vector3> nodes = new List<Vector3>();

    private void OnEnable()
    {
        if (!s_Enabled.Contains(this))
        {
            s_Enabled.Add(this);
        }
    }

    private void OnDisable()
    {
        s_Enabled.Remove(this);
    }

    // The nodes of the enabled path of that name (case aside), or null (logged) when there is none.
    public static Vector3[] GetPath(string requestedName)
    {
        s_Enabled.RemoveAll(p => p == null);
        iTweenPath path = s_Enabled.Find(p => string.Equals(p.pathName, requestedName, StringComparison.OrdinalIgnoreCase));
        if (path == null)
        {
            Debug.LogError("iTweenPath: no path named " + requestedName);
            return null;
        }
        // A placeholder path has no nodes set (the layout is missing): it is a walk of 10 units
        // along x from its object.
        return path.nodes.Count > 0 ? path.nodes.ToArray() : new[] { path.transform.position, path.transform.position + new Vector3(10f, 0f, 0f) };
    }

    public static Vector3[] GetPathReversed(string requestedName)
    {
        Vector3[] nodes = GetPath(requestedName);
        if (nodes != null)
        {
            Array.Reverse(nodes);
        }
        return nodes;
    }
}
