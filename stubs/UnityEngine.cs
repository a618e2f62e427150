// A plain stand-in for the Unity engine: no physics, rendering or audio. It holds only what src/ calls,
// plus the host's part: the objects in play, the frame loop, key input and the scenes by name.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Component
    {
        public GameObject gameObject;
        internal bool started;
        public Transform transform => gameObject.transform;
        public T GetComponent<T>() => gameObject.GetComponent<T>();

        public void SendMessage(string methodName, params object[] args) =>
            GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(this, args);

        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
        {
            var copy = new GameObject();
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            foreach (var c in original.components) copy.Add((Component)c.MemberwiseClone());
            return copy;
        }

        /// <summary>
        /// Removes the object from play at once; Unity defers destruction to the end of the current
        /// frame.
        /// </summary>
        public static void Destroy(GameObject obj) => GameObject.inPlay.Remove(obj);
        public static void DontDestroyOnLoad(GameObject target) => target.kept = true;
    }

    public class MonoBehaviour : Component { }
    public class Rigidbody2D : Component { public Vector2 velocity; }
    public class Collider2D : Component { }
    public class Collision2D { }
    public class Transform { public Vector3 position; public Quaternion rotation; }

    public class GameObject
    {
        public static List<GameObject> inPlay = new();
        public List<Component> components = new();
        public Transform transform = new();
        public string tag;
        public int layer;
        public bool activeSelf = true, kept;

        public GameObject(bool prefab = false) { if (!prefab) inPlay.Add(this); }
        /// <summary>
        /// Only sets the flag: Frame still runs Update on inactive objects, which Unity skips.
        /// </summary>
        public void SetActive(bool value) => activeSelf = value;
        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
        public T AddComponent<T>() where T : Component, new() => Add(new T());
        /// <summary>
        /// Any tag string is accepted and a miss gives null; Unity throws when the tag is not
        /// defined in its tag settings.
        /// </summary>
        public static GameObject FindGameObjectWithTag(string tag) => inPlay.FirstOrDefault(g => g.tag == tag);

        internal T Add<T>(T component) where T : Component
        {
            component.gameObject = this;
            components.Add(component);
            component.SendMessage("Awake");
            return component;
        }

        public static void Frame(float deltaTime, KeyCode? key = null)
        {
            Time.deltaTime = deltaTime;
            Input.down = key;
            var frame = inPlay.SelectMany(g => g.components).ToList();
            foreach (var c in frame.Where(c => !c.started)) { c.started = true; c.SendMessage("Start"); }
            foreach (var c in frame.Where(c => inPlay.Contains(c.gameObject))) c.SendMessage("Update");
            Input.down = null;
        }
    }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public static Vector3 left => new(-1, 0, 0);
        public static Vector3 operator +(Vector3 a, Vector3 b) => new(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator *(Vector3 a, float d) => new(a.x * d, a.y * d, a.z * d);
    }

    public struct Vector2
    {
        public float x, y;
        public static Vector2 up => new() { y = 1 };
        public static Vector2 operator *(Vector2 a, float d) => new() { x = a.x * d, y = a.y * d };
    }

    public struct Quaternion { }
    public enum KeyCode { Space }
    public static class Time { public static float deltaTime; }
    public static class Input { public static KeyCode? down; public static bool GetKeyDown(KeyCode key) => down == key; }
    public static class Random { static System.Random random = new(); public static float Range(float min, float max) => min + (float)random.NextDouble() * (max - min); }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static Dictionary<string, Action> scenes = new();

        /// <summary>
        /// Swaps the scene at once; Unity's LoadScene completes in the next frame.
        /// </summary>
        public static void LoadScene(string sceneName)
        {
            var build = scenes[sceneName];
            GameObject.inPlay.RemoveAll(g => !g.kept);
            build();
        }
    }
}
