// Stand-in for the Unity engine (UnityEngine): only the members the game's scripts call.
// Not rebuilt: physics, rendering and sound. Engine.cs holds the engine's own part.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine;

public class Object
{
    // Clones the GameObject and its components.
    public static T Instantiate<T>(T original) where T : Object
    {
        // The copy is shallow, so lists such as Animator.triggers are shared with the source. The
        // awoken and started flags are copied too, so a clone of an already woken object gets no
        // Awake or Start. Unity instead copies serialized data and wakes every active clone.
        GameObject source = original as GameObject ?? (original as Component).gameObject;
        GameObject clone = (GameObject)source.MemberwiseClone();
        clone.components = source.components.Select(component => (Component)component.MemberwiseClone()).ToList();
        clone.components.ForEach(component => component.gameObject = clone);
        Engine.scene.Add(clone);
        clone.Wake();
        return original is GameObject ? clone as T : clone.components[source.components.IndexOf(original as Component)] as T;
    }
    /// <summary>
    /// Only a GameObject is accepted, and it is deactivated and removed at once with no OnDestroy.
    /// Unity also destroys components, and it finishes the destruction after the current frame's
    /// Update.
    /// </summary>
    public static void Destroy(Object obj)
    {
        ((GameObject)obj).SetActive(false);
        Engine.scene.Remove((GameObject)obj);
    }
    public static void DontDestroyOnLoad(Object target)
        => ((GameObject)target).dontDestroy = true;
    public static T[] FindObjectsOfType<T>()
        => Engine.scene.Where(gameObject => gameObject.activeSelf).SelectMany(gameObject => gameObject.components).OfType<T>().ToArray();
}

public class GameObject : Object
{
    internal List<Component> components = new List<Component>();
    internal bool awoken;
    internal bool dontDestroy;
    public string tag = "Untagged";
    public int layer;
    public bool activeSelf { get; private set; } = true;
    public Transform transform => GetComponent<Transform>();

    public GameObject()
    {
        AddComponent<Transform>();
    }
    /// <summary>
    /// This calls no Awake or OnEnable, unlike Unity, which runs them at once on an active object.
    /// A component added after its object has woken never gets Awake here.
    /// </summary>
    public T AddComponent<T>() where T : Component, new()
    {
        T component = new T();
        component.gameObject = this;
        components.Add(component);
        return component;
    }
    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
    public T[] GetComponents<T>() => components.OfType<T>().ToArray();
    public void SetActive(bool value)
    {
        if (activeSelf == value)
            return;
        activeSelf = value;
        if (!Engine.scene.Contains(this))
            return;
        if (value)
        {
            Wake();
            return;
        }
        Engine.coroutines.RemoveAll(coroutine => coroutine.owner.gameObject == this);
        foreach (MonoBehaviour behaviour in GetComponents<MonoBehaviour>())
            Engine.Call(behaviour, "OnDisable");
    }
    internal void Wake()
    {
        bool first = !awoken;
        awoken = true;
        foreach (MonoBehaviour behaviour in GetComponents<MonoBehaviour>())
        {
            if (first)
                Engine.Call(behaviour, "Awake");
            Engine.Call(behaviour, "OnEnable");
        }
    }
    // Also how the physics engine's messages reach the scripts.
    public void SendMessage(string methodName, params object[] value)
    {
        if (activeSelf)
            foreach (MonoBehaviour behaviour in GetComponents<MonoBehaviour>())
                Engine.Call(behaviour, methodName, value);
    }
}

public class Component : Object
{
    public GameObject gameObject;
    public Transform transform => gameObject.transform;
    public string tag => gameObject.tag;
    public T GetComponent<T>() => gameObject.GetComponent<T>();
    public T[] GetComponents<T>() => gameObject.GetComponents<T>();
}

public class Behaviour : Component
{
    public bool enabled = true;
}

public class MonoBehaviour : Behaviour
{
    internal bool started;

    public Coroutine StartCoroutine(IEnumerator routine)
    {
        Coroutine coroutine = new Coroutine { owner = this, routine = routine };
        Engine.coroutines.Add(coroutine);
        Engine.Resume(coroutine);
        return coroutine;
    }
    public void StopCoroutine(Coroutine routine)
        => Engine.coroutines.Remove(routine);
}

public class Coroutine
{
    internal MonoBehaviour owner;
    internal IEnumerator routine;
    internal float wakeAt;
}

public class WaitForSeconds
{
    internal float seconds;
    public WaitForSeconds(float seconds) { this.seconds = seconds; }
}

public class Transform : Component
{
    public Vector3 position;
    public Quaternion rotation;
    public Transform parent;
    public Vector3 localPosition { set => position = parent.position + value; }
}

public class RectTransform : Component
{
    public Rect rect;
}

public class Rigidbody2D : Component
{
    public Vector2 velocity;
    public bool isKinematic;
}

public class Collider2D : Behaviour
{
}

public class Collision2D
{
    public Collider2D collider;
    public Collision2D(Collider2D collider) { this.collider = collider; }
}

public class SpriteRenderer : Behaviour
{
}

public class Sprite : Object
{
}

public class AudioClip : Object
{
}

// Plays nothing: it records what it was asked to play.
public class AudioSource : Behaviour
{
    public List<AudioClip> played = new List<AudioClip>();
    public void PlayOneShot(AudioClip clip, float volumeScale) => played.Add(clip);
}

// Animates nothing: it records the triggers it was given.
public class Animator : Behaviour
{
    public List<string> triggers = new List<string>();
    public void SetTrigger(string name) => triggers.Add(name);
}

public struct LayerMask
{
    // The project's layers.
    static readonly List<string> layers = new List<string> { "Default", "TransparentFX", "Ignore Raycast", "", "Water", "UI", "", "", "Hero Bullet" };
    public static int NameToLayer(string layerName) => layers.IndexOf(layerName);
}

public static class Time
{
    public static float time;
    public static float timeScale = 1;
}

public static class Debug
{
    public static void Log(object message) => Console.Error.WriteLine(message);
}

public static class Application
{
    // From the PERSISTENT_DATA_PATH setting, so that runs and tests keep their own saves.
    public static string persistentDataPath => System.IO.Directory.CreateDirectory(Environment.GetEnvironmentVariable("PERSISTENT_DATA_PATH")
        ?? System.IO.Path.GetTempPath() + "persistentDataPath").FullName;
    /// <summary>
    /// Does nothing here, whereas Unity closes a built player.
    /// </summary>
    public static void Quit() { }
}

public static class Random
{
    static readonly System.Random random = new System.Random();
    /// <summary>
    /// The result never reaches max, since NextDouble stays below 1, while Unity's float Range can
    /// also return max.
    /// </summary>
    public static float Range(float min, float max) => min + (float)random.NextDouble() * (max - min);
    public static int Range(int min, int max) => random.Next(min, max);
}

public static class Mathf
{
    public static float Abs(float f) => Math.Abs(f);
}

public struct Vector2
{
    public float x;
    public float y;
    public Vector2(float x, float y) { this.x = x; this.y = y; }
    public static Vector2 zero => default;
    public static Vector2 left => new Vector2(-1, 0);
    public static Vector2 right => new Vector2(1, 0);
    public float sqrMagnitude => x * x + y * y;
    public void Normalize()
    {
        float magnitude = (float)Math.Sqrt(sqrMagnitude);
        this = magnitude > 0 ? new Vector2(x / magnitude, y / magnitude) : zero;
    }
    public static Vector2 operator *(Vector2 a, float d) => new Vector2(a.x * d, a.y * d);
    public static implicit operator Vector2(Vector3 v) => new Vector2(v.x, v.y);
    public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y);
}

public struct Vector3
{
    public float x;
    public float y;
    public Vector3(float x, float y) { this.x = x; this.y = y; }
    public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y);
    public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y);
}

public struct Quaternion
{
    public float y;
    // The scripts turn about y alone.
    public static Quaternion Euler(float x, float y, float z) => new Quaternion { y = (float)Math.Sin(y * Math.PI / 360) };
}

public struct Rect
{
    public float width;
    public float height;
}

public class RectOffset
{
    public int left;
    public int right;
    public int top;
    public int bottom;
}

public class SerializeField : Attribute { }
public class HeaderAttribute : Attribute { public HeaderAttribute(string header) { } }
public class RangeAttribute : Attribute { public RangeAttribute(float min, float max) { } }
public class ExecuteInEditMode : Attribute { }
public class RequireComponent : Attribute { public RequireComponent(Type requiredComponent) { } }
public class ContextMenu : Attribute { public ContextMenu(string itemName) { } }
