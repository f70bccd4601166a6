// Stand-in for the Unity engine, with a frame loop: Object.Frame.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public class SerializeField : System.Attribute { }
public class Space(int height) : System.Attribute { }
/// <summary>
/// Ignores the seconds: a yield here lasts one Frame, unlike Unity's timed wait.
/// </summary>
public class WaitForSeconds(float seconds) { }
public class Mesh : Object { }
public class AudioClip : Object { }
public class MeshFilter : Component { public Mesh mesh; }
public class MeshRenderer : Component { public bool enabled = true; }
public class MeshCollider : Component { public bool enabled = true; }
public class TextMesh : Component { public string text; public Color color; }
public enum Color { white, red }
public struct Quaternion { public static Quaternion Euler(float x, float y, float z) => default; }
public class AudioSource { public static void PlayClipAtPoint(AudioClip clip, Vector3 position) { } }
public class Rigidbody : Component { public RigidbodyConstraints constraints; public bool isKinematic; }

[System.Flags]
public enum RigidbodyConstraints { FreezePositionX = 1, FreezePositionZ = 2, FreezeRotationX = 4, FreezeRotationZ = 8 }

public record struct Vector3(float x, float y, float z)
{
    public static Vector3 zero => default;
    public static Vector3 operator +(Vector3 a, Vector3 b) => new(a.x + b.x, a.y + b.y, a.z + b.z);
}

public static class Random
{
    public static float Range(float min, float max) => min + (max - min) * System.Random.Shared.NextSingle();
}

public static class PlayerPrefs
{
    /// <summary>
    /// Kept in memory only; Unity saves prefs to disk.
    /// </summary>
    static readonly Dictionary<string, int> values = new();
    public static void SetInt(string key, int value) => values[key] = value;
    public static int GetInt(string key) => values.GetValueOrDefault(key);
    public static void DeleteAll() => values.Clear();
}

public class Object
{
    protected static readonly List<Component> scene = new();

    public static implicit operator bool(Object obj) => obj != null;
    /// <summary>
    /// Ignores original and rotation, unlike Unity, which clones the original.
    /// </summary>
    public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation) => new() { transform = { position = position } };
    /// <summary>
    /// Removes at once; Unity defers destruction to the end of the frame.
    /// </summary>
    public static void Destroy(Object obj) => scene.RemoveAll(component => component.gameObject == obj);
    public static T FindObjectOfType<T>() => scene.OfType<T>().FirstOrDefault();

    public static void Frame(int count = 1)
    {
        for (; count > 0; count--)
        {
            // Inactive objects still step here, unlike Unity.
            scene.OfType<MonoBehaviour>().ToList().ForEach(behaviour => behaviour.Step());
        }
    }
}

public class GameObject : Object
{
    public Transform transform;
    public bool active = true;

    public GameObject() => transform = AddComponent<Transform>();

    public T AddComponent<T>() where T : Component, new()
    {
        var component = new T { gameObject = this };
        scene.Add(component);
        component.Call("Awake");
        component.Call("OnEnable");
        // Start runs at once; Unity runs it before the first Update.
        component.Call("Start");
        return component;
    }

    public T GetComponent<T>() where T : Component => scene.OfType<T>().FirstOrDefault(component => component.gameObject == this);

    public void SetActive(bool value) => active = value;
}

public class Component : Object
{
    public GameObject gameObject;
    public Transform transform => gameObject.transform;

    public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();

    internal object Call(string method) => GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(this, null);
}

public class Transform : Component
{
    public Transform parent;
    public Vector3 position, localPosition, localEulerAngles;
    public int childCount => scene.OfType<Transform>().Count(child => child.parent == this);

    public void SetParent(Transform parent) => this.parent = parent;
}

public class MonoBehaviour : Component
{
    readonly List<(string name, IEnumerator routine)> coroutines = new();

    public void StartCoroutine(string methodName)
    {
        var routine = (IEnumerator)Call(methodName);
        routine.MoveNext();
        coroutines.Add((methodName, routine));
    }

    public void StopCoroutine(string methodName) => coroutines.RemoveAll(coroutine => coroutine.name == methodName);

    internal void Step()
    {
        Call("Update");
        coroutines.RemoveAll(coroutine => !coroutine.routine.MoveNext());
        Call("LateUpdate");
    }
}
