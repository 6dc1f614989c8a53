// A plain stand-in for the Unity engine: what the scripts and the host call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        /// <summary>
        /// rotation is ignored. Components are copied shallowly except for a fresh Material, so
        /// other reference fields stay shared with the original, unlike Unity, which makes a deep
        /// copy.
        /// </summary>
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
        {
            var source = original as GameObject;
            var copy = new GameObject(source.name + "(Clone)") { tag = source.tag };
            copy.transform.position = position;
            foreach (var component in source.components)
            {
                var clone = (Component)component.MemberwiseClone();
                clone.gameObject = copy;
                if (clone is Renderer renderer)
                    renderer.material = new Material { color = renderer.material.color };
                copy.components.Add(clone);
            }
            return copy as T;
        }
    }

    public class GameObject : Object
    {
        public static readonly List<GameObject> scene = new();

        public string tag = "Untagged";

        public Transform transform = new Transform();

        public readonly List<Component> components = new();

        public GameObject(string name)
        {
            this.name = name;
            scene.Add(this);
        }

        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            components.Add(component);
            Call(component, "Awake", null);
            return component;
        }

        public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();

        public static GameObject FindWithTag(string tag) => scene.FirstOrDefault(gameObject => gameObject.tag == tag);

        public void SendMessage(string methodName, object value = null)
        {
            foreach (var component in components)
                Call(component, methodName, value);
        }

        /// <summary>
        /// GetMethod finds only public methods, unlike Unity, which calls Start, Update and the
        /// like whatever their access.
        /// </summary>
        private static void Call(Component component, string methodName, object value)
        {
            var method = component.GetType().GetMethod(methodName);
            method?.Invoke(component, method.GetParameters().Length == 0 ? null : new[] { value });
        }
    }

    public class Component : Object
    {
        public GameObject gameObject;

        public Transform transform => gameObject.transform;

        public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
    }

    public class MonoBehaviour : Component
    {
        public static void print(object message) => Console.WriteLine(message);
    }

    public class Transform
    {
        public Vector3 position;
    }

    public class Material
    {
        public Color color = Color.white;
    }

    public class Renderer : Component
    {
        public Material material = new Material();

        public Bounds bounds => new Bounds { center = transform.position };
    }

    public struct Bounds
    {
        public Vector3 center;
    }

    public class Collider2D : Component
    {
        /// <summary>
        /// Touching is a test on positions alone: x and y must each differ by less than 1. Unity
        /// tests the actual collider shapes.
        /// </summary>
        public bool IsTouching(Collider2D other) => Math.Abs(transform.position.x - other.transform.position.x) < 1 && Math.Abs(transform.position.y - other.transform.position.y) < 1;
    }

    public record struct Vector3(float x, float y, float z)
    {
        public static float Distance(Vector3 a, Vector3 b) => MathF.Sqrt((a.x - b.x) * (a.x - b.x) + (a.y - b.y) * (a.y - b.y) + (a.z - b.z) * (a.z - b.z));

        public static Vector3 MoveTowards(Vector3 current, Vector3 target, float maxDistanceDelta)
        {
            var distance = Distance(current, target);
            if (distance <= maxDistanceDelta)
                return target;
            var part = maxDistanceDelta / distance;
            return new Vector3(current.x + (target.x - current.x) * part, current.y + (target.y - current.y) * part, current.z + (target.z - current.z) * part);
        }

        public override string ToString() => $"({x:F3}, {y:F3}, {z:F3})";
    }

    public struct Quaternion
    {
        public static Quaternion identity;
    }

    public record struct Color(float r, float g, float b, float a)
    {
        public static Color white = new Color(1, 1, 1, 1);

        public static Color red = new Color(1, 0, 0, 1);
    }

    public record struct Rect(float x, float y, float width, float height);

    public static class Input
    {
        public static string key;

        public static Vector3? click;

        public static bool GetKey(string name) => name == key;
    }

    public static class Time
    {
        /// <summary>
        /// deltaTime is fixed in this stub, unlike Unity, where it is the measured frame time.
        /// </summary>
        public static float deltaTime = 1f / 60;
    }

    public static class Screen
    {
        public static int width = 800;

        public static int height = 600;
    }

    public static class GUI
    {
        public static readonly List<(Rect rect, string text)> buttons = new();

        private static readonly Stack<Rect> groups = new();

        public static void BeginGroup(Rect position) => groups.Push(position);

        public static void EndGroup() => groups.Pop();

        public static bool Button(Rect position, string text)
        {
            var onScreen = position with { x = position.x + groups.Sum(group => group.x), y = position.y + groups.Sum(group => group.y) };
            buttons.Add((onScreen, text));
            return Input.click is Vector3 click && click.x >= onScreen.x && click.x < onScreen.x + onScreen.width && click.y >= onScreen.y && click.y < onScreen.y + onScreen.height;
        }
    }

    public static class GUILayout
    {
        public static void BeginArea(Rect screenRect) => GUI.BeginGroup(screenRect);

        public static void EndArea() => GUI.EndGroup();
    }

    public static class Application
    {
        public static string levelToLoad;

        public static void LoadLevel(string name) => levelToLoad = name;
    }
}
