// Stand-in for the Unity engine, not Unity.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public record struct Vector3(float x, float y, float z)
{
    public static Vector3 up => new(0, 1, 0);
    public static Vector3 down => new(0, -1, 0);
    public static Vector3 zero => new();
    public static Vector3 operator +(Vector3 a, Vector3 b) => new(a.x + b.x, a.y + b.y, a.z + b.z);
    public static Vector3 operator -(Vector3 a, Vector3 b) => a + b * -1;
    public static Vector3 operator *(Vector3 a, float f) => new(a.x * f, a.y * f, a.z * f);
}

/// <summary>
/// identity here is all zeros, unlike Unity's (0, 0, 0, 1).
/// </summary>
public struct Quaternion { public static Quaternion identity => new(); }

public static class Time { public static float deltaTime, timeScale = 1; }

public static class Random
{
    /// <summary>
    /// Unity's float Range can return max, but NextSingle stays below 1, so this one never does.
    /// </summary>
    public static float Range(float min, float max) => min + System.Random.Shared.NextSingle() * (max - min);
}

public static class Input
{
    public static Vector3 mousePosition;
    public static bool mouseHeld;
    internal static bool was;
    /// <summary>
    /// The button argument is ignored, and every button reads the one mouseHeld flag.
    /// </summary>
    public static bool GetMouseButtonDown(int button) => mouseHeld && !was;
    public static bool GetMouseButtonUp(int button) => was && !mouseHeld;
}

public class Camera
{
    public static Camera main = new();
    public Vector3 ScreenToWorldPoint(Vector3 p) => new((p.x - 240) / 100, (p.y - 400) / 100, p.z - 10);
}

public class Object
{
    public string name;

    public static void Destroy(GameObject obj) => obj.destroyed = true;

    public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
    {
        // The clone keeps the original's name, where Unity appends "(Clone)".
        var copy = (GameObject)original.MemberwiseClone();
        copy.transform = new Transform { position = position, rotation = rotation };
        copy.components = original.components.Select(c => (Component)c.MemberwiseClone()).ToList();
        copy.components.ForEach(c => c.gameObject = copy);
        Player.Place(copy);
        return copy;
    }
}

public class GameObject : Object
{
    public string tag;
    public Transform transform = new();
    internal List<Component> components = new();
    internal bool destroyed, started;

    public GameObject(string name) => this.name = name;

    public static GameObject Find(string name) => Player.objects.Find(g => g.name == name);

    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

    public T AddComponent<T>() where T : Component, new()
    {
        // Unity calls Awake on an added MonoBehaviour at once, but here Awake runs only through
        // Place.
        var component = new T { gameObject = this };
        components.Add(component);
        return component;
    }

    /// <summary>
    /// A message that no component handles is silently ignored, where Unity's default logs an
    /// error.
    /// </summary>
    public void SendMessage(string methodName, params object[] args) => components.ForEach(c => c.Call(methodName, args));
}

public class Transform
{
    public Vector3 position;
    public Quaternion rotation;
    public void Translate(Vector3 translation) => position += translation;
}

public class Component : Object
{
    public GameObject gameObject;
    public Transform transform => gameObject.transform;
    public string tag => gameObject.tag;
    public T GetComponent<T>() => gameObject.GetComponent<T>();

    internal void Call(string method, params object[] args) =>
        GetType().GetMethod(method, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance)?.Invoke(this, args);
}

public class MonoBehaviour : Component
{
    public static void print(object message) => System.Console.WriteLine(message);

    public void InvokeRepeating(string methodName, float time, float repeatRate)
    {
        double next = Player.time + time;
        Player.repeats.Add(() =>
        {
            for (; next <= Player.time && !gameObject.destroyed; next += repeatRate)
                Call(methodName);
        });
    }
}

public class Collider2D : Component { public float radius = 0.5f; }
public class Collider : Component { public float radius = 0.5f; }
public class Rigidbody2D : Component { }
public class Rigidbody : Component { }
public class AudioClip : Object { }
public class Canvas : Component { }

public class AudioSource : Component
{
    public bool isPlaying;
    public void Play() => isPlaying = true;
}

public static class Player
{
    public static List<GameObject> objects = new();
    internal static List<System.Action> repeats = new();
    internal static double time;
    static HashSet<(Component, Component)> contacts = new();

    internal static void Place(GameObject obj)
    {
        objects.Add(obj);
        obj.SendMessage("Awake");
    }

    public static void Frame(float length)
    {
        Time.deltaTime = length * Time.timeScale;
        time += Time.deltaTime;
        foreach (var obj in objects.ToArray())
        {
            if (!obj.started)
                obj.SendMessage("Start");
            obj.started = true;
            obj.SendMessage("Update");
        }
        repeats.ToList().ForEach(repeat => repeat());
        // Unity sends trigger messages in its physics step before Update, but this stub checks
        // overlaps after every Update and repeat.
        Touch<Collider2D, Rigidbody2D>(c => c.radius, "OnTriggerEnter2D");
        Touch<Collider, Rigidbody>(c => c.radius, "OnTriggerEnter");
        objects.RemoveAll(obj => obj.destroyed);
        Input.was = Input.mouseHeld;
    }

    static void Touch<C, R>(System.Func<C, float> radius, string message) where C : Component
    {
        var colliders = objects.Where(obj => !obj.destroyed).SelectMany(obj => obj.components.OfType<C>()).ToList();
        foreach (var a in colliders)
            foreach (var b in colliders.Skip(colliders.IndexOf(a) + 1))
            {
                var d = a.transform.position - b.transform.position;
                float reach = radius(a) + radius(b);
                if (d.x * d.x + d.y * d.y >= reach * reach || a.GetComponent<R>() == null && b.GetComponent<R>() == null)
                    contacts.Remove((a, b));
                else if (contacts.Add((a, b)))
                {
                    a.gameObject.SendMessage(message, b);
                    b.gameObject.SendMessage(message, a);
                }
            }
    }
}
