// Stand-in for the Unity engine, which can't be had here: the members that src/ calls and the
// frame that runs the scripts as the engine does. No renderer, physics or sound device.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public struct Vector3
{
    public float x, y, z;
    public Vector3(float x, float y, float z) => (this.x, this.y, this.z) = (x, y, z);
}

public enum Space { World, Self }

public class Transform
{
    public Vector3 position;
    // Turning only shows on screen, and no renderer stands in here.
    public void Rotate(float x, float y, float z, Space relativeTo = Space.Self) { }
}

public class Component
{
    public GameObject gameObject;
    public Transform transform => gameObject.transform;
}

public class MonoBehaviour : Component { internal bool started; }

public class Collider : Component
{
    public Vector3 size;
    public string name => gameObject.name;
    public string tag => gameObject.tag;
}

public class GameObject
{
    internal static List<GameObject> scene = new();
    internal List<Component> parts = new();
    public string name, tag;
    public Transform transform = new();
    public GameObject(string name) { this.name = name; scene.Add(this); }
    public static GameObject Find(string name) => scene.Find(o => o.name == name);
    public T AddComponent<T>() where T : Component, new() { var part = new T { gameObject = this }; parts.Add(part); return part; }
}

public class AudioClip { }

public class AudioSource
{
    public AudioClip clip;
    public bool loop;
    internal List<AudioClip> played = new();
    /// <summary>
    /// Playing only records the clip in played, which the tests read; unlike Unity, no sound is
    /// made.
    /// </summary>
    public void Play() => played.Add(clip);
    public void PlayOneShot(AudioClip clip, float volume) => played.Add(clip);
}

public static class Random { public static int Range(int min, int max) => System.Random.Shared.Next(min, max); }

public static class Time { public static float deltaTime; }

public static class Input
{
    static HashSet<string> down = new(), pressed = new();
    public static bool GetKeyDown(string key) => down.Contains(key);
    internal static void Press(string key) => pressed.Add(key);
    internal static void NextFrame() => (down, pressed) = (pressed, new());
}

public static class Application
{
    internal static bool quit;
    public static void Quit() => quit = true;
}

static class Engine
{
    static HashSet<(Collider, Collider)> touching = new();

    internal static void Frame(float deltaTime)
    {
        Time.deltaTime = deltaTime;
        Input.NextFrame();
        var parts = GameObject.scene.SelectMany(o => o.parts).ToList();
        foreach (var script in parts.OfType<MonoBehaviour>().Where(s => !s.started))
        {
            script.started = true;
            Call(script, "Start");
        }
        foreach (var script in parts.OfType<MonoBehaviour>()) Call(script, "Update");
        var boxes = parts.OfType<Collider>().ToList();
        var now = new HashSet<(Collider, Collider)>();
        foreach (var a in boxes)
            foreach (var b in boxes.Skip(boxes.IndexOf(a) + 1))
                if (Overlap(a, b) && now.Add((a, b)) && !touching.Contains((a, b)))
                    foreach (var (box, other) in new[] { (a, b), (b, a) })
                        foreach (var script in box.gameObject.parts.OfType<MonoBehaviour>()) Call(script, "OnTriggerEnter", other);
        touching = now;
        UnityEngine.SceneManagement.SceneManager.EndOfFrame();
    }

    /// <summary>
    /// Only non-public instance methods are found, so a public Start or Update would be skipped;
    /// Unity calls these whatever their access.
    /// </summary>
    static void Call(MonoBehaviour script, string method, params object[] args) =>
        script.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke(script, args);

    static bool Overlap(Collider a, Collider b)
    {
        Vector3 p = a.transform.position, q = b.transform.position, s = a.size, t = b.size;
        return Math.Abs(p.x - q.x) * 2 < s.x + t.x && Math.Abs(p.y - q.y) * 2 < s.y + t.y && Math.Abs(p.z - q.z) * 2 < s.z + t.z;
    }
}
