// A plain stand-in for Unity: only what the game calls, in a flat world.
global using Vector2 = System.Numerics.Vector2;
global using Vector3 = System.Numerics.Vector2;
global using Quaternion = System.Numerics.Vector2;
using System.Reflection;

namespace UnityEngine;

public static class VectorExtensions
{
    extension(Vector2 v)
    {
        public static Vector2 zero => Vector2.Zero;
        public Vector2 normalized => v == Vector2.Zero ? v : Vector2.Normalize(v);
    }

    extension(ref Vector2 v)
    {
        public void Normalize() => v = v.normalized;
    }
}

public static class Time
{
    public static float deltaTime, time;
}

public static class Mathf
{
    public static int Min(int a, int b) => Math.Min(a, b);
}

public static class Random
{
    public static int Range(int min, int max) => System.Random.Shared.Next(min, max);
}

public static class Input
{
    public static Vector3 mousePosition;
    public static int click = -1;

    public static bool GetMouseButtonDown(int button) => button == click;
}

public class Camera
{
    public static Camera main = new();

    /// <summary>
    /// Returns the point unchanged; Unity maps screen pixels to world space.
    /// </summary>
    public Vector3 ScreenToWorldPoint(Vector3 p) => p;
}

public class Object
{
    public string name;

    /// <summary>
    /// Removes at once; Unity destroys at the end of the frame.
    /// </summary>
    public static void Destroy(GameObject g) => GameObject.scene.Remove(g);

    public static T FindObjectOfType<T>() => GameObject.scene.SelectMany(g => g.components).OfType<T>().FirstOrDefault();

    public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
    {
        // The clone keeps the name and has no tag; Unity appends (Clone) and copies the tag.
        var g = new GameObject(original.name);
        g.components = original.components.Select(c => (Component)c.MemberwiseClone()).ToList();
        g.components.ForEach(c => c.gameObject = g);
        g.transform.position = position;
        g.transform.rotation = rotation;
        return g;
    }
}

public class Component : Object
{
    public GameObject gameObject;
    public Transform transform => gameObject.transform;

    public T GetComponent<T>() => gameObject.GetComponent<T>();

    internal void Call(string method, params object[] args) =>
        GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke(this, args);
}

public class MonoBehaviour : Component
{
    internal static List<Action> repeats = new();

    public void InvokeRepeating(string method, float time, float rate)
    {
        float next = Time.time + time;
        repeats.Add(() => { if (Time.time >= next) { next += rate; Call(method); } });
    }
}

public class Transform : Component
{
    public Vector3 position;
    public Vector3 localScale = Vector2.One;
    public Quaternion rotation = Vector2.UnitX;
    public Vector3 right { get => rotation; set => rotation = value.normalized; }
    public Vector3 up { set => right = new(value.Y, -value.X); }
}

public class Rigidbody2D : Component
{
    public Vector2 velocity;

    /// <summary>
    /// Ignores mass; Unity divides the force by the mass.
    /// </summary>
    public void AddForce(Vector2 force) => velocity += force * 0.02f;
}

public class Collider2D : Component { }

public class AudioClip : Object { }

public class AudioSource : Component
{
    public void PlayOneShot(AudioClip clip) => Console.WriteLine("sound: " + clip.name);
}

public class GameObject : Object
{
    public static List<GameObject> scene = new();
    public string tag;
    internal List<Component> components;
    bool started;

    public GameObject(string name, params Type[] types)
    {
        this.name = name;
        components = types.Prepend(typeof(Transform)).Select(t => (Component)Activator.CreateInstance(t)).ToList();
        components.ForEach(c => c.gameObject = this);
        scene.Add(this);
    }

    public Transform transform => (Transform)components[0];

    public static GameObject Find(string name) => scene.Find(g => g.name == name);

    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

    void Send(string message, params object[] args) => components.ForEach(c => { if (scene.Contains(this)) c.Call(message, args); });

    // One frame; an object made during it joins from the next.
    public static void Step(float deltaTime)
    {
        Time.deltaTime = deltaTime;
        Time.time += deltaTime;
        MonoBehaviour.repeats.ForEach(r => r());
        foreach (var g in scene.ToList())
        {
            if (!g.started)
                g.Send("Start");
            g.started = true;
            g.Send("Update");
            if (g.GetComponent<Rigidbody2D>() is { } body)
                g.transform.position += body.velocity * deltaTime;
            var p = g.transform.position;
            if (Math.Abs(p.X) > 10 || Math.Abs(p.Y) > 6)
                g.Send("OnBecameInvisible");
            foreach (var o in scene.ToList())
                if (o != g && o.GetComponent<Collider2D>() is { } other && Vector2.Distance(o.transform.position, p) <= 0.5f)
                    g.Send("OnTriggerEnter2D", other);
        }
    }
}
