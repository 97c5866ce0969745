// A plain stand-in for Unity: what src/ and Program.cs call. RotateTowards turns at once.
global using System.Numerics;
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine;

public static class Vectors
{
    extension(Vector2 v)
    {
        public float x => v.X;
        public float y => v.Y;
    }
    extension(Vector3)
    {
        public static Vector3 up => Vector3.UnitY;
        // Both step limits are ignored and the result keeps current's length; Unity limits the
        // turn by maxRadians and the length change by maxMagnitude.
        public static Vector3 RotateTowards(Vector3 current, Vector3 target, float maxRadians, float maxMagnitude) => Vector3.Normalize(target) * current.Length();
    }
    extension(Quaternion)
    {
        public static Quaternion identity => Quaternion.Identity;
        public static Quaternion LookRotation(Vector3 forward, Vector3? upwards = null) =>
            Quaternion.CreateFromRotationMatrix(Matrix4x4.CreateWorld(Vector3.Zero, -forward, upwards ?? Vector3.UnitY));
    }
}

public static class Time
{
    /// <summary>
    /// Every frame lasts a fixed 0.02 s here, while Unity measures deltaTime each frame.
    /// </summary>
    public static float deltaTime = 0.02f, time;
}

public static class Random
{
    public static Vector2 insideUnitCircle =>
        Vector2.Transform(new Vector2(MathF.Sqrt(System.Random.Shared.NextSingle()), 0), Matrix3x2.CreateRotation(2 * MathF.PI * System.Random.Shared.NextSingle()));
}

public enum KeyCode { A, D, S, W, LeftArrow, RightArrow, UpArrow, DownArrow }

public static class Input
{
    public static string keys;
    public static bool GetKey(KeyCode key) => keys.ToUpper().Contains(key.ToString());
}

public class Object
{
    public static void Destroy(GameObject obj, float t) => obj.destroyTime = Math.Min(obj.destroyTime, Time.time + t);
    public static GameObject Instantiate(GameObject original, Vector3 position = default, Quaternion? rotation = null)
    {
        // Makes fresh components of the same types, without their field values or the children;
        // Unity copies both. Awake and Start run at once here.
        var obj = new GameObject(original.name, original.components.ConvertAll(c => c.GetType()).ToArray()) { tag = original.tag, position = position, rotation = rotation ?? Quaternion.Identity };
        Engine.scene.Add(obj);
        obj.SendMessage("Awake");
        obj.SendMessage("Start");
        return obj;
    }
}

public class Transform : Object
{
    public string name;
    public Vector3 position;
    public Quaternion rotation = Quaternion.Identity;
    public List<Transform> children = new();
    public Vector3 forward => Vector3.Transform(Vector3.UnitZ, rotation);
    public Transform Find(string name) => children.Find(c => c.name == name);
    public void Translate(Vector3 v) => position += Vector3.Transform(v, rotation);
    public void Rotate(float x, float y, float z) => rotation *= Quaternion.CreateFromYawPitchRoll(y * MathF.PI / 180, x * MathF.PI / 180, z * MathF.PI / 180);
}

public class GameObject : Transform
{
    public string tag = "Untagged";
    public float destroyTime = float.PositiveInfinity;
    public List<Component> components = new();
    public GameObject(string name, params Type[] types)
    {
        this.name = name;
        foreach (var type in types)
            components.Add((Component)Activator.CreateInstance(type));
        components.ForEach(c => c.gameObject = this);
    }
    public void SendMessage(string method, params object[] args)
    {
        foreach (var c in components)
            c.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance)?.Invoke(c, args);
    }
}

public class Component : Object
{
    public GameObject gameObject;
    public Transform transform => gameObject;
    public string tag => gameObject.tag;
    public T GetComponent<T>() where T : Component => (T)gameObject.components.Find(c => c is T);
}

public class MonoBehaviour : Component { }

public class Collider : Component { }

public static class Engine
{
    public static List<GameObject> scene = new();
    public static void Step(string keys, int frames)
    {
        Input.keys = keys;
        while (frames-- > 0)
        {
            var all = scene.ToArray();
            foreach (var obj in all)
                obj.SendMessage("Update");
            foreach (var a in all)
                foreach (var b in all)
                    if (a != b && Vector3.Distance(a.position, b.position) <= 1 && b.components.Find(c => c is Collider) is {} other)
                        a.SendMessage("OnTriggerEnter", other);
            Time.time += Time.deltaTime;
            scene.RemoveAll(obj => obj.destroyTime <= Time.time);
        }
    }
}
