// Stand-in for the Unity engine: the members that the scripts call, on one lane (x), and Engine.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine;

public struct Vector3
{
    public float x;

    public Vector3(float x) => this.x = x;

    public static Vector3 right => new(1);

    public static Vector3 operator *(Vector3 v, float f) => new(v.x * f);
}

public struct Quaternion { public static Quaternion identity; }

public enum SendMessageOptions { DontRequireReceiver }

public class Object
{
    public string name;

    /// <summary>
    /// This removes the object and its direct children at once. Unity defers destruction to the end
    /// of the frame and also destroys deeper descendants.
    /// </summary>
    public static void Destroy(Object obj) => Engine.objects.RemoveAll(o => o == obj || o.transform.parent?.gameObject == obj);

    /// <summary>
    /// Rotation is ignored, and Copy clones only the children that a component field points to.
    /// Unity's Instantiate copies the whole hierarchy.
    /// </summary>
    public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) => ((GameObject)original).Copy(null, position);
}

public class GameObject : Object
{
    public string tag;
    public bool activeSelf = true;
    public Transform transform = new();
    List<Component> components = new();

    public GameObject(string name)
    {
        this.name = name;
        transform.gameObject = this;
        Engine.objects.Add(this);
    }

    public bool activeInHierarchy => activeSelf && (transform.parent?.gameObject.activeInHierarchy ?? true);

    public void SetActive(bool value) => activeSelf = value;

    public T AddComponent<T>() where T : Component, new()
    {
        var component = new T { gameObject = this };
        components.Add(component);
        return component;
    }

    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

    public static GameObject Find(string name) => Engine.Active().Find(o => o.name == name);

    internal void Send(string methodName, params object[] args)
    {
        // GetMethod finds only public methods, while Unity also delivers messages, Start and
        // Update to non-public ones.
        foreach (var b in components.OfType<MonoBehaviour>().Where(b => b.enabled))
            if (b.GetType().GetMethod(methodName)?.Invoke(b, args) is IEnumerator routine)
                Engine.Run(routine);
    }

    internal GameObject Copy(Transform parent, Vector3 position)
    {
        var copy = new GameObject(name) { tag = tag, transform = { parent = parent, position = position } };
        foreach (var component in components)
        {
            var clone = component.Clone();
            clone.gameObject = copy;
            copy.components.Add(clone);
            foreach (var field in clone.GetType().GetFields())
                if (field.GetValue(clone) is GameObject child && child.transform.parent == transform)
                    field.SetValue(clone, child.Copy(copy.transform, child.transform.position));
        }
        return copy;
    }
}

public class Component : Object
{
    public GameObject gameObject;

    public Transform transform => gameObject.transform;

    public T GetComponent<T>() => gameObject.GetComponent<T>();

    public void SendMessage(string methodName, SendMessageOptions options) => gameObject.Send(methodName);

    internal Component Clone() => (Component)MemberwiseClone();
}

public class Transform : Component
{
    public Vector3 position;
    public Transform parent;

    /// <summary>
    /// Only x moves, unlike Unity's Translate, which moves along all three axes in the object's own
    /// space.
    /// </summary>
    public void Translate(Vector3 translation) => position.x += translation.x;
}

public class Behaviour : Component { public bool enabled = true; }

public class MonoBehaviour : Behaviour
{
    public void InvokeRepeating(string methodName, float time, float repeatRate) => Engine.Run(Repeat(methodName, time, repeatRate));

    IEnumerator Repeat(string methodName, float wait, float repeatRate)
    {
        for (; ; wait = repeatRate)
        {
            yield return new WaitForSeconds(wait);
            gameObject.Send(methodName);
        }
    }
}

public class SpriteRenderer : Behaviour { }

public class Collider2D : Behaviour { }

public class BoxCollider2D : Collider2D { }

public class AudioListener : Behaviour { }

public class AudioClip : Object { }

public class WaitForSeconds
{
    internal float seconds;
    public WaitForSeconds(float seconds) => this.seconds = seconds;
}

public static class Time { public static float timeScale = 1, deltaTime, time; }

public static class Application
{
    public static event Action quitting;

    public static void LoadLevel(string name)
    {
        Engine.objects.Clear();
        Engine.routines.Clear();
        Engine.scenes[name]();
    }

    public static void Quit() => quitting?.Invoke();
}

public static class PlayerPrefs
{
    /// <summary>
    /// Values live only in memory for the run, while Unity's PlayerPrefs saves them to disk.
    /// </summary>
    static Dictionary<string, int> ints = new();

    public static int GetInt(string key) => ints.GetValueOrDefault(key);

    public static void SetInt(string key, int value) => ints[key] = value;
}

public static class Engine
{
    public static Dictionary<string, Action> scenes = new();
    public static List<GameObject> objects = new();
    internal static List<(IEnumerator routine, float due)> routines = new();
    static HashSet<object> seen = new();

    // Main and Start once, Update, due coroutines, then triggers.
    public static void Frame(float dt)
    {
        Time.time += Time.deltaTime = dt * Time.timeScale;
        foreach (var o in Active().Where(seen.Add))
        {
            o.Send("Main");
            o.Send("Start");
        }
        foreach (var o in Active())
            o.Send("Update");
        foreach (var r in routines.FindAll(r => r.due <= Time.time))
        {
            routines.Remove(r);
            Run(r.routine);
        }
        var solid = Solid();
        foreach (var a in solid)
            foreach (var b in solid.Where(b => a != b && Math.Abs(a.transform.position.x - b.transform.position.x) <= 1 && seen.Add((a, b))))
                a.Send("OnTriggerEnter2D", b.GetComponent<BoxCollider2D>());
    }

    public static void Tap(float x) => Solid().Find(o => Math.Abs(o.transform.position.x - x) <= 0.5f)?.Send("OnMouseDown");

    internal static List<GameObject> Active() => objects.FindAll(o => o.activeInHierarchy);

    static List<GameObject> Solid() => Active().FindAll(o => o.GetComponent<BoxCollider2D>()?.enabled == true);

    internal static void Run(IEnumerator routine)
    {
        if (routine.MoveNext())
            routines.Add((routine, Time.time + ((routine.Current as WaitForSeconds)?.seconds ?? 0)));
    }
}
