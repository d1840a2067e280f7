// A plain stand-in for the Unity engine.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public class Object
{
    /// <summary>
    /// The copy is always active, unlike in Unity, whose clone keeps the original's active state.
    /// </summary>
    public static GameObject Instantiate(GameObject original)
    {
        GameObject copy = new();
        copy.components.Clear();
        foreach (Component component in original.components)
        {
            Component fresh = copy.AddComponent(component.GetType());
            foreach (FieldInfo field in component.GetType().GetFields())
                field.SetValue(fresh, field.GetValue(component));
        }
        return copy;
    }

    /// <summary>
    /// Removes the object at once, unlike Unity, which waits until the end of the frame.
    /// </summary>
    public static void Destroy(GameObject obj) => GameObject.scene.Remove(obj);
    public static T FindObjectOfType<T>() => FindObjectsOfType<T>().FirstOrDefault();
    public static T[] FindObjectsOfType<T>() =>
        GameObject.scene.Where(g => g.activeSelf).SelectMany(g => g.components.OfType<T>()).ToArray();
}

public class GameObject : Object
{
    public static readonly List<GameObject> scene = new();
    internal readonly List<Component> components = new();
    public GameObject() { scene.Add(this); AddComponent<Transform>(); }
    public bool activeSelf { get; private set; } = true;
    public Transform transform => GetComponent<Transform>();
    public void SetActive(bool value) => activeSelf = value;
    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
    public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

    public Component AddComponent(Type type)
    {
        Component component = (Component)Activator.CreateInstance(type);
        component.gameObject = this;
        components.Add(component);
        return component;
    }

    public void SendMessage(string methodName, object value = null)
    {
        foreach (Component component in components.ToList())
            component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                ?.Invoke(component, value == null ? null : new[] { value });
    }
}

public class Component : Object
{
    public GameObject gameObject { get; internal set; }
    public Transform transform => gameObject.transform;
    public T GetComponent<T>() => gameObject.GetComponent<T>();
}

public class MonoBehaviour : Component { }
public class Transform : Component { public Vector3 position; }
public struct Vector3 { public float x, y, z; }
public class Collider : Component { }
public class AudioClip : Object { }

public class AudioSource : Component
{
    public AudioClip clip;
    public bool isPlaying { get; private set; }
    public void Play() => isPlaying = true;
}

public class RequireComponent : Attribute { public RequireComponent(Type type) { } }
public enum KeyCode { Escape }

public static class Input
{
    public static readonly HashSet<KeyCode> keysDown = new(); // the host fills it
    public static bool GetKeyDown(KeyCode key) => keysDown.Contains(key);
}

/// <summary>
/// Fixed at 0.5 here, unlike Unity, where it is the measured length of the last frame.
/// </summary>
public static class Time { public static float deltaTime => 0.5f; }

public static class Application
{
    public static event Action quitting;
    public static void Quit() => quitting?.Invoke();
}
