// Stand-in for the Unity engine, the host that runs the game's scripts: only the members that src/ calls.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public enum SendMessageOptions
{
    RequireReceiver,
    DontRequireReceiver
}

public class HideInInspector : Attribute
{
}

public struct Vector3
{
    public float z;
}

public class Transform
{
    public Vector3 position;
}

public class GameObject
{
    const BindingFlags AnyMethod = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
    static List<GameObject> scene = new List<GameObject>();
    List<Component> components = new List<Component>();
    public string tag = "Untagged";
    public Transform transform = new Transform();
    public bool activeSelf { get; private set; } = true;

    public GameObject()
    {
        scene.Add(this);
    }

    public static GameObject FindGameObjectWithTag(string tag)
    {
        return scene.FindLast(o => o.activeSelf && o.tag == tag);
    }

    public void SetActive(bool value)
    {
        // Unity also calls OnEnable or OnDisable on the object's scripts when this changes, but
        // this stub only records the flag.
        activeSelf = value;
    }

    public T AddComponent<T>() where T : Component, new()
    {
        T component = new T { gameObject = this };
        components.Add(component);
        typeof(T).GetMethod("Awake", AnyMethod)?.Invoke(component, null);
        return component;
    }

    public T GetComponent<T>()
    {
        return components.OfType<T>().FirstOrDefault();
    }

    public void SendMessage(string methodName, object value)
    {
        Send(methodName, new[] { value }, false);
    }

    public void SendMessage(string methodName, SendMessageOptions options)
    {
        Send(methodName, new object[0], options == SendMessageOptions.DontRequireReceiver);
    }

    // Messages are not sent to inactive objects.
    void Send(string methodName, object[] args, bool optional)
    {
        if (!activeSelf)
            return;
        bool received = false;
        foreach (Component component in components)
        {
            MethodInfo method = component.GetType().GetMethod(methodName, AnyMethod);
            if (method != null)
            {
                method.Invoke(component, args);
                received = true;
            }
        }
        // Unity logs an error when a required message finds no receiver, while this stub throws
        // MissingMethodException.
        if (!received && !optional)
            throw new MissingMethodException(methodName);
    }
}

public class Component
{
    public GameObject gameObject;

    public T GetComponent<T>()
    {
        return gameObject.GetComponent<T>();
    }

    public void SendMessage(string methodName, object value)
    {
        gameObject.SendMessage(methodName, value);
    }

    public void SendMessage(string methodName, SendMessageOptions options)
    {
        gameObject.SendMessage(methodName, options);
    }
}

public class MonoBehaviour : Component
{
}

public class Rigidbody : Component
{
    public Vector3 position;
}

public class Collider : Component
{
}

public class AudioSource : Component
{
    public bool isPlaying;

    public void Play()
    {
        // In Unity, isPlaying turns false again when the clip ends or Stop is called, but here it
        // stays true after the first Play.
        isPlaying = true;
    }
}

public class TextAsset
{
    public string text;
}

public static class Random
{
    public static int Range(int min, int max)
    {
        return System.Random.Shared.Next(min, max);
    }
}

public static class Resources
{
    // Reads the asset at path, extension left off, from the Resources folder beside the program.
    public static T Load<T>(string path) where T : TextAsset, new()
    {
        string dir = Path.Combine(AppContext.BaseDirectory, "Resources", Path.GetDirectoryName(path));
        string[] files = Directory.Exists(dir) ? Directory.GetFiles(dir, Path.GetFileName(path) + ".*") : new string[0];
        return files.Length == 0 ? null : new T { text = File.ReadAllText(files[0]) };
    }
}
