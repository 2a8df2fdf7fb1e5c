// Stands in for the Unity engine, which does not run here: only the members that src/ and the example use.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public static Vector3 left => new Vector3(-1, 0, 0);
        public static Vector3 right => new Vector3(1, 0, 0);
        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
        public override string ToString() => $"({x:F2}, {y:F2}, {z:F2})";
    }

    public struct Color
    {
        public float r, g, b, a;
        public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
    }

    public static class Random
    {
        static System.Random random = new System.Random();
        public static float value => (float)random.NextDouble();
    }

    public static class Time
    {
        public static float unscaledDeltaTime, timeScale = 1;
        public static float deltaTime => unscaledDeltaTime * timeScale;
    }

    public static class Input
    {
        public static Dictionary<string, float> axes = new Dictionary<string, float>();
        /// <summary>
        /// An axis that was never set reads 0 here, and the value comes back at once, without the
        /// smoothing Unity applies to keyboard axes.
        /// </summary>
        public static float GetAxis(string name) => axes.GetValueOrDefault(name);
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }

    public static class Application
    {
        public static Action quitting;
        public static void Quit() => quitting();
    }

    public class GameObject
    {
        public string name, tag = "Untagged";
        public bool activeSelf = true;
        public Transform transform;
        public List<Component> components = new List<Component>();

        public GameObject(string name) { this.name = name; transform = AddComponent<Transform>(); }
        public bool CompareTag(string tag) => this.tag == tag;
        public void SetActive(bool value) => activeSelf = value;
        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

        public Component AddComponent(Type type)
        {
            var component = (Component)Activator.CreateInstance(type);
            component.gameObject = this;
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

    public class MonoBehaviour : Component { }
    public class Collider : Component { }
    public class Material { public Color color; }
    public class Renderer : Component { public Material material = new Material(); }

    public class Transform : Component
    {
        public Vector3 position, eulerAngles, localScale = new Vector3(1, 1, 1);
        /// <summary>
        /// Rotate adds the angles straight onto eulerAngles with no wrapping, whereas Unity keeps
        /// eulerAngles within 0 to 360.
        /// </summary>
        public void Rotate(Vector3 eulers) => eulerAngles += eulers;
    }

    public class Rigidbody : Component
    {
        public Vector3 velocity, force;
        public void AddForce(Vector3 f) => force += f;
    }

    public class AudioSource : Component
    {
        public void Play() => Console.WriteLine(gameObject.name + " plays");
        public void Stop() => Console.WriteLine(gameObject.name + " stops");
    }
}

namespace UnityEngine.UI
{
    public class Text : MonoBehaviour { public string text = ""; }
    public class Button : MonoBehaviour { }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static Action<string> loading;
        /// <summary>
        /// LoadScene calls the loading delegate at once here, while Unity loads the scene in the
        /// next frame.
        /// </summary>
        public static void LoadScene(string name) => loading(name);
    }
}
