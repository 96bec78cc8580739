// Stand-in for Unity: what src/Assets calls, and the player loop.
global using Vector2 = System.Numerics.Vector2;
using System.Collections.Generic;
using System.Linq;
using static System.Reflection.BindingFlags;

namespace UnityEngine;

public class Object
{
    /// <summary>
    /// The rotation is ignored and the clone is always active, whereas Unity applies the rotation
    /// and copies the original's active state.
    /// </summary>
    public static GameObject Instantiate(GameObject original, Vector2 position, Quaternion rotation)
        => new([.. original.components.Select(component => (Component)component.MemberwiseClone())]) { tag = original.tag, position = position };

    /// <summary>
    /// Destroy removes the object at once here, while Unity destroys it only after the current
    /// frame's update loop.
    /// </summary>
    public static void Destroy(GameObject gameObject) { if (GameObject.scene.Remove(gameObject)) gameObject.SetActive(false); }
}

public class GameObject
{
    public static List<GameObject> scene = new();
    public List<Component> components;
    public string tag;
    public bool activeSelf = true;
    public Vector2 position;

    public GameObject(params Component[] components)
    {
        scene.Add(this);
        this.components = [.. components];
        this.components.ForEach(component => component.gameObject = this);
    }

    public GameObject transform => this;

    public void SetActive(bool value) { if (activeSelf && !value) PlayerLoop.Send(this, "OnDisable"); activeSelf = value; }
    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
    /// <summary>
    /// A tag that is not defined gives null here, unlike Unity, which throws.
    /// </summary>
    public static GameObject FindWithTag(string tag) => scene.Find(o => o.activeSelf && o.tag == tag);
    public static GameObject[] FindGameObjectsWithTag(string tag) => scene.Where(o => o.activeSelf && o.tag == tag).ToArray();
}

public class Component : Object
{
    public GameObject gameObject;
    public GameObject transform => gameObject;
    public T GetComponent<T>() => gameObject.GetComponent<T>();
}

public class MonoBehaviour : Component
{
    internal bool started;
    public void InvokeRepeating(string methodName, float time, float repeatRate) => PlayerLoop.invokes.Add(new(this, methodName, repeatRate) { wait = time });
    public void CancelInvoke(string methodName) => PlayerLoop.invokes.RemoveAll(invoke => invoke.behaviour == this && invoke.methodName == methodName);
}

public class Rigidbody2D : Component
{
    public Vector2 velocity;
    public bool isKinematic;
    public Vector2 position { get => gameObject.position; set => gameObject.position = value; }
}

public class Collider2D : Component { public Vector2 size = new(1, 1); }
public record Collision2D(GameObject gameObject) { public GameObject transform => gameObject; }

public static class Physics2D
{
    internal static HashSet<(Collider2D, Collider2D)> ignored = new();
    public static void IgnoreCollision(Collider2D a, Collider2D b) { ignored.Add((a, b)); ignored.Add((b, a)); }
}

public static class Vector2Extensions
{
    extension(Vector2 vector) { public Vector2 normalized => vector == Vector2.Zero ? vector : Vector2.Normalize(vector); }
}

public struct Quaternion { public static Quaternion identity; }
public static class Time { public static float timeScale = 1; }
public static class Random { public static float value => System.Random.Shared.NextSingle(); }
/// <summary>
/// Screen positions pass through unchanged here, while Unity converts them through the camera.
/// </summary>
public class Camera { public static Camera main = new(); public Vector2 ScreenToWorldPoint(Vector2 position) => position; }
public static class Application { public static bool hasQuit; public static void Quit() => hasQuit = true; }

public static class Input
{
    public static Dictionary<string, float> axes = new();
    public static Vector2 mousePosition;
    public static float GetAxis(string axisName) => axes.GetValueOrDefault(axisName);
}

// Each RunFrame is one frame: 0.02 s of game time times Time.timeScale.
public static class PlayerLoop
{
    internal record Invoke(MonoBehaviour behaviour, string methodName, float repeatRate) { public float wait; }
    internal static List<Invoke> invokes = new();

    static T[] Active<T>() => GameObject.scene.Where(o => o.activeSelf).SelectMany(o => o.components.OfType<T>()).ToArray();
    static void Broadcast(string message) { foreach (var behaviour in Active<MonoBehaviour>()) Call(behaviour, message); }
    public static void Send(GameObject target, string message, params object[] arguments) { foreach (var behaviour in target.components.OfType<MonoBehaviour>()) Call(behaviour, message, arguments); }

    static void Call(MonoBehaviour behaviour, string message, params object[] arguments)
    {
        if (!behaviour.started) { behaviour.started = true; Call(behaviour, "Start"); }
        behaviour.GetType().GetMethod(message, Instance | Public | NonPublic)?.Invoke(behaviour, arguments);
    }

    public static void RunFrame()
    {
        Broadcast("Update");
        if (Time.timeScale <= 0) return;
        var step = 0.02f * Time.timeScale;
        foreach (var invoke in invokes.ToArray())
            for (invoke.wait -= step; invoke.behaviour.gameObject.activeSelf && invoke.wait <= 0; invoke.wait += invoke.repeatRate)
                Call(invoke.behaviour, invoke.methodName);
        Broadcast("FixedUpdate");
        foreach (var body in Active<Rigidbody2D>())
            body.position += body.velocity * step;
        var colliders = Active<Collider2D>();
        foreach (var a in colliders)
            foreach (var b in colliders)
            {
                var gap = Vector2.Abs(a.transform.position - b.transform.position) * 2 - a.size - b.size;
                // OnCollisionEnter2D repeats every frame while colliders overlap, unlike Unity,
                // which sends it once when contact begins.
                if (a != b && gap.X <= 0 && gap.Y <= 0
                    && a.gameObject.activeSelf && b.gameObject.activeSelf && !Physics2D.ignored.Contains((a, b)))
                    Send(a.gameObject, "OnCollisionEnter2D", new Collision2D(b.gameObject));
            }
    }
}
