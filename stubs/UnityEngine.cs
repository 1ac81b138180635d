// A plain stand-in for the Unity engine: what the game calls, and the engine's own part
// (frames, Invoke, coroutines, scene loading) that the host drives.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public class Object
{
    /// <summary>
    /// Removes the whole owning object at once, unlike Unity, which for a component removes only
    /// that component, after the frame.
    /// </summary>
    public static void Destroy(Object o) => Engine.Objects.Remove(Owner(o));
    public static void DontDestroyOnLoad(Object o) => Owner(o).persistent = true;
    static GameObject Owner(Object o) => o as GameObject ?? ((Component)o).gameObject;
}

public class GameObject : Object
{
    public string name, tag;
    public bool activeSelf = true;
    internal bool persistent;
    public Transform transform = new();
    public readonly List<Component> components = new();
    public GameObject(string name) { this.name = name; Engine.Objects.Add(this); }
    public GameObject gameObject => this;
    public void SetActive(bool value) => activeSelf = value;
    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
    public T AddComponent<T>() where T : Component, new()
    {
        var c = new T { gameObject = this };
        components.Add(c);
        Engine.Call(c, "Awake");
        return c;
    }
    public static GameObject Find(string name) => Engine.Objects.Find(o => o.activeSelf && o.name == name);
    public static GameObject[] FindGameObjectsWithTag(string tag) => Engine.Objects.Where(o => o.activeSelf && o.tag == tag).ToArray();
}

public class Component : Object { public GameObject gameObject; }

public class MonoBehaviour : Component
{
    internal bool started;
    public void Invoke(string method, float delay) => Engine.invokes.Add((this, method, Engine.now + delay));
    /// <summary>
    /// Later frames advance the routine one step each, ignoring what it yields, unlike Unity, which
    /// honours waits such as WaitForSeconds.
    /// </summary>
    public void StartCoroutine(IEnumerator routine) { if (routine.MoveNext()) Engine.coroutines.Add((this, routine)); }
}

public class Transform { public Vector3 localScale = new(1, 1, 1); }

public record struct Vector3(float x, float y, float z);

/// <summary>
/// allowSceneActivation starts false here, unlike Unity, where it starts true.
/// </summary>
public class AsyncOperation { public bool allowSceneActivation; internal string scene; }

public static class Application
{
    public static string loadedLevelName;
    public static AsyncOperation LoadLevelAsync(string scene)
    {
        Engine.ops.Add(new AsyncOperation { scene = scene });
        return Engine.ops[^1];
    }
    public static void LoadLevel(string scene) => Engine.Load(scene);
    public static void LoadLevel(int index) => Engine.Load(Engine.Scenes[index]);
}

public static class PlayerPrefs
{
    /// <summary>
    /// Kept only in memory, unlike Unity, which saves these values between runs.
    /// </summary>
    static readonly Dictionary<string, int> values = new();
    public static void SetInt(string key, int value) => values[key] = value;
    public static int GetInt(string key) => values.GetValueOrDefault(key);
    public static void DeleteAll() => values.Clear();
}

public static class Time { public static float deltaTime; }

public static class Engine
{
    public static string[] Scenes;
    public static Action<string> Build;
    public static readonly List<GameObject> Objects = new();
    internal static readonly List<(MonoBehaviour script, string method, float due)> invokes = new();
    internal static readonly List<(MonoBehaviour script, IEnumerator routine)> coroutines = new();
    internal static readonly List<AsyncOperation> ops = new();
    internal static float now;

    public static void Load(string scene)
    {
        Objects.RemoveAll(o => !o.persistent);
        Application.loadedLevelName = scene;
        Build(scene);
    }

    public static void Step(float dt)
    {
        Time.deltaTime = dt;
        now += dt;
        var op = ops.Find(o => o.allowSceneActivation);
        if (op != null) { ops.Remove(op); Load(op.scene); }
        var scripts = Objects.Where(o => o.activeSelf).SelectMany(o => o.components).OfType<MonoBehaviour>().ToList();
        foreach (var s in scripts.Where(s => !s.started)) { s.started = true; Call(s, "Start"); }
        foreach (var i in invokes.Where(i => i.due <= now).OrderBy(i => i.due).ToList())
            if (invokes.Remove(i) && Alive(i.script)) Call(i.script, i.method);
        foreach (var c in coroutines.ToList())
            if (!Alive(c.script) || !c.routine.MoveNext()) coroutines.Remove(c);
        foreach (var s in scripts.Where(Alive)) Call(s, "Update");
    }

    static bool Alive(MonoBehaviour s) => Objects.Contains(s.gameObject);

    internal static void Call(object o, string method) =>
        o.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(o, null);
}
