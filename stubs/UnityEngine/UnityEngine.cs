// A plain stand-in for the Unity engine, which is not on these machines: only the members that
// src/Assets and example/ call. It is no physics, render or transform engine.
using System.Reflection;

namespace UnityEngine;

public class Object
{
    // the scene's objects; a prefab is not one of them
    public static List<GameObject> scene = new();

    // copies the object and its components
    public static GameObject Instantiate(GameObject original)
    {
        // The copy keeps the original's name in this stub, unlike Unity, which appends (Clone).
        var copy = (GameObject)original.MemberwiseClone();
        copy.components = original.components.ConvertAll(c => (Component)c.MemberwiseClone());
        copy.components.ForEach(c => c.gameObject = copy);
        scene.Add(copy);
        return copy;
    }

    /// <summary>
    /// Removal is immediate in this stub, unlike Unity, which destroys the object after the current
    /// Update loop.
    /// </summary>
    public static void Destroy(Object obj) => scene.Remove(obj as GameObject);
}

public class GameObject : Object
{
    public string name, tag;
    public bool activeSelf = true;
    public Transform transform => GetComponent<Transform>();
    public List<Component> components = new();

    public GameObject(string name)
    {
        this.name = name;
        AddComponent<Transform>();
        scene.Add(this);
    }

    /// <summary>
    /// Inactive objects are found too in this stub, unlike Unity's GameObject.Find, which returns
    /// only active ones.
    /// </summary>
    public static GameObject Find(string name) => scene.Find(o => o.name == name);
    public void SetActive(bool value) => activeSelf = value;
    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

    public T AddComponent<T>() where T : Component, new()
    {
        var component = new T { gameObject = this };
        components.Add(component);
        return component;
    }

    // calls each component's method of that name, public or private
    public void SendMessage(string methodName, object value = null) => components.ForEach(c => c.GetType()
        .GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
        ?.Invoke(c, value == null ? null : new[] { value }));
}

public class Component : Object
{
    public GameObject gameObject;
    public Transform transform => gameObject.transform;
    public string tag => gameObject.tag;
    public T GetComponent<T>() => gameObject.GetComponent<T>();
}

public class MonoBehaviour : Component
{
    public static void print(object message) => Console.WriteLine(message);
}

public class Transform : Component
{
    public Vector3 position;
    public Quaternion rotation;
    public Vector3 eulerAngles { get => rotation.eulerAngles; set => rotation.eulerAngles = value; }

    public void Translate(Vector3 translation) => Translate(translation.x, translation.y, translation.z);

    // along the object's own axes, turned by its y angle
    public void Translate(float x, float y, float z)
    {
        float angle = eulerAngles.y * MathF.PI / 180, cos = MathF.Cos(angle), sin = MathF.Sin(angle);
        position += new Vector3(x * cos + z * sin, y, z * cos - x * sin);
    }

    public void Rotate(float xAngle, float yAngle, float zAngle) => eulerAngles += new Vector3(xAngle, yAngle, zAngle);
}

public struct Vector3
{
    public float x, y, z;
    public Vector3(float x, float y, float z) => (this.x, this.y, this.z) = (x, y, z);
    public static Vector3 forward => new(0, 0, 1);
    public static Vector3 up => new(0, 1, 0);
    public static Vector3 operator *(Vector3 a, float d) => new(a.x * d, a.y * d, a.z * d);
    public static Vector3 operator +(Vector3 a, Vector3 b) => new(a.x + b.x, a.y + b.y, a.z + b.z);
    public static float Distance(Vector3 a, Vector3 b) => new System.Numerics.Vector3(a.x - b.x, a.y - b.y, a.z - b.z).Length();
    public override string ToString() => $"({x:F2}, {y:F2}, {z:F2})";
}

// holds the angles themselves
public struct Quaternion
{
    public Vector3 eulerAngles;
}

public struct Color
{
    public float r, g, b;
    public static Color white => new() { r = 1, g = 1, b = 1 };
    public static Color black => new();
}

public static class Time { public static float deltaTime; }

public enum CursorLockMode { None, Locked }

public static class Cursor
{
    public static CursorLockMode lockState;
    public static bool visible = true;
}

public enum KeyCode { Space, Q, E, R, B, F, LeftShift, Alpha1, Alpha2 }

// what the host holds this frame and the frame before, and its axes
public static class Input
{
    public static HashSet<string> held = new(), heldBefore = new();
    public static Dictionary<string, float> axes = new();
    public static bool GetKey(KeyCode key) => GetButton(key.ToString());
    public static bool GetKeyDown(KeyCode key) => GetButtonDown(key.ToString());
    public static bool GetButton(string buttonName) => held.Contains(buttonName);
    public static bool GetButtonDown(string buttonName) => held.Contains(buttonName) && !heldBefore.Contains(buttonName);
    public static float GetAxis(string axisName) => axes.GetValueOrDefault(axisName);
    public static float GetAxisRaw(string axisName) => GetAxis(axisName);
}

// no gravity or collisions; a mass of 1
public class Rigidbody : Component
{
    public Vector3 velocity;
    public void AddForce(Vector3 force) => velocity += force * Time.deltaTime;
}

public class Collider : Component { }

public class Collision { public Transform transform; }

public class AudioSource : Component
{
    public int playCount;
    public void Play() => playCount++;
}

public class Camera : Component
{
    public static Camera main => scene.Find(o => o.tag == "MainCamera")?.GetComponent<Camera>();
}
