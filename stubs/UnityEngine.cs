// Stand-in for the Unity engine: the members the scripts call. No scenes load; PlayerPrefs stay in memory.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine;

public class Object
{
    public static void DontDestroyOnLoad(Object target) { }
}

public class GameObject : Object
{
    static List<GameObject> scene = new();
    internal List<Component> components = new();
    public string name;
    public Transform transform { get; } = new();

    public GameObject(string name)
    {
        this.name = name;
        scene.Add(this);
    }

    public static GameObject Find(string name) => scene.Find(o => o.name == name);

    public T AddComponent<T>() where T : Component, new()
    {
        var c = new T { gameObject = this };
        components.Add(c);
        Call(c, "OnEnable");
        return c;
    }

    /// <summary>
    /// Silent when no component has the method; Unity logs an error for a message with no receiver.
    /// </summary>
    public void SendMessage(string methodName) => components.ForEach(c => Call(c, methodName));

    internal static void Call(Component c, string methodName) =>
        c.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(c, null);
}

public class Component : Object
{
    public GameObject gameObject { get; internal set; }
    public Transform transform => gameObject.transform;
    public T GetComponent<T>() => (T)(object)gameObject.components.Find(c => c is T);
}

public class Transform
{
    /// <summary>
    /// Fixed at +z in this stub, unlike Unity, where forward turns with the rotation.
    /// </summary>
    public Vector3 forward => new(0, 0, 1);
}

public class Behaviour : Component
{
    bool on = true;

    public bool enabled
    {
        get => on;
        set { if (on != value) GameObject.Call(this, (on = value) ? "OnEnable" : "OnDisable"); }
    }
}

public class MonoBehaviour : Behaviour { }

public class Rigidbody : Component
{
    public Vector3 velocity { get; set; }
}

public class Animation : Behaviour
{
    string playing;
    /// <summary>
    /// Switches clips at once, where Unity blends over a fade time.
    /// </summary>
    public void CrossFade(string animation) => playing = animation;
    public bool IsPlaying(string name) => playing == name;
}

public struct Vector3
{
    public float x, y, z;
    public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
    public static Vector3 operator *(Vector3 a, float d) => new(a.x * d, a.y * d, a.z * d);
    public override string ToString() => $"({x}, {y}, {z})";
}

public static class Mathf
{
    public static float Abs(float f) => Math.Abs(f);
    public static float Clamp(float value, float min, float max) => Math.Clamp(value, min, max);
}

public static class Debug
{
    public static void Log(object message) => Console.WriteLine(message);
}

public static class PlayerPrefs
{
    static Dictionary<string, int> ints = new();
    public static int GetInt(string key) => ints.GetValueOrDefault(key);
    public static void SetInt(string key, int value) => ints[key] = value;
}
