// Stand-in for the Unity engine, which can't run here: the members src/ calls, and a frame loop.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public static class Engine
{
    public static float time;
    internal static List<GameObject> objects = new();
    internal static List<Coroutine> routines = new();

    public static void Reset()
    {
        time = 0;
        objects.Clear();
        routines.Clear();
    }

    // Runs frames on a simulated clock: new behaviours' Start, then the routines that are due.
    public static void Run(float seconds)
    {
        float end = time + seconds;
        while (time <= end)
        {
            // Only each object's own flag counts, so a behaviour under an inactive parent still
            // starts here, where Unity waits until it is active in the hierarchy.
            foreach (var behaviour in objects.Where(o => o.activeSelf).SelectMany(o => o.components).OfType<MonoBehaviour>().Where(b => !b.started).ToList())
            {
                behaviour.started = true;
                // A public Start is not found, and an IEnumerator Start only builds its iterator
                // without running, where Unity runs both.
                behaviour.GetType().GetMethod("Start", BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke(behaviour, null);
            }
            foreach (var routine in routines.Where(r => r.wake <= time).ToList())
            {
                routine.Step();
            }
            time = routines.Select(r => r.wake).Append(float.MaxValue).Min();
        }
        time = end;
    }
}

public class Coroutine
{
    internal MonoBehaviour owner;
    internal IEnumerator steps;
    internal float wake;

    internal void Step()
    {
        if (Engine.routines.Contains(this) && steps.MoveNext())
        {
            // Any yield but WaitForSeconds resumes at the same simulated time within this Run,
            // where Unity waits a frame.
            wake = Engine.time + ((steps.Current as WaitForSeconds)?.seconds ?? 0);
        }
        else
        {
            Engine.routines.Remove(this);
        }
    }
}

public class GameObject
{
    public string name, tag;
    public bool activeSelf = true;
    public Transform transform;
    internal List<Component> components = new();

    public GameObject(string name)
    {
        this.name = name;
        Engine.objects.Add(this);
        transform = AddComponent<Transform>();
    }

    public static GameObject FindGameObjectWithTag(string tag) => Engine.objects.Find(o => o.activeSelf && o.tag == tag);

    // Deactivating stops the coroutines of the object's behaviours.
    public void SetActive(bool value)
    {
        activeSelf = value;
        Engine.routines.RemoveAll(r => !value && r.owner.gameObject == this);
    }

    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

    public T AddComponent<T>() where T : Component, new()
    {
        var component = new T { gameObject = this };
        components.Add(component);
        return component;
    }
}

public class Component
{
    public GameObject gameObject;
    public Transform transform => gameObject.transform;
    public T GetComponent<T>() => gameObject.GetComponent<T>();
}

public class Transform : Component
{
    public Transform parent;
}

public class MonoBehaviour : Component
{
    internal bool started;

    // Runs the routine at once up to its first yield, as Unity does.
    public void StartCoroutine(IEnumerator routine)
    {
        var coroutine = new Coroutine { owner = this, steps = routine };
        Engine.routines.Add(coroutine);
        coroutine.Step();
    }
}

public class WaitForSeconds
{
    public float seconds;
    public WaitForSeconds(float seconds) => this.seconds = seconds;
}

public struct Color
{
    public float r, g, b, a;
    public static Color black = new Color { a = 1 };
}

public static class Random
{
    public static int Range(int min, int max) => System.Random.Shared.Next(min, max);
}

public class AudioSource : Component
{
    public void Play() => Console.WriteLine("Play " + gameObject.name);
}

public enum FullScreenMovieControlMode
{
    CancelOnInput
}

public static class Handheld
{
    public static void PlayFullScreenMovie(string path, Color bgColor, FullScreenMovieControlMode mode) => Console.WriteLine("PlayFullScreenMovie " + path);
}
