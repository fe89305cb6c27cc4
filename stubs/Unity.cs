// Stand-in for the Unity engine: only the members that the scripts and the host use.
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>
    /// Plain data types stand in for engine classes: positions are bare fields, components live in
    /// a per-object list, and messages are found by reflection.
    /// </summary>
    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z) => (this.x, this.y, this.z) = (x, y, z);
    }

    public struct Vector2
    {
        public float x, y;

        public Vector2(float x, float y) => (this.x, this.y) = (x, y);
        public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y, 0);
    }

    public class Transform
    {
        public Vector3 position;

        public void Translate(Vector3 move) => position = new Vector3(position.x + move.x, position.y + move.y, position.z + move.z);
    }

    public class GameObject
    {
        public string name;
        public Transform transform = new Transform();
        public bool activeSelf = true;
        List<Component> components = new List<Component>();

        public GameObject(string name) => this.name = name;

        public GameObject gameObject => this;
        public void SetActive(bool value) => activeSelf = value;

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() where T : Component => (T)components.Find(c => c is T);

        /// <summary>
        /// An object with no receiving method is skipped silently, whereas Unity by default reports
        /// an error.
        /// </summary>
        public void SendMessage(string methodName, object value = null)
        {
            foreach (Component component in components)
            {
                MethodInfo method = component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                if (method != null)
                {
                    method.Invoke(component, method.GetParameters().Length == 0 ? null : new[] { value });
                }
            }
        }
    }

    public class Component
    {
        public GameObject gameObject { get; internal set; }

        public string name => gameObject.name;
        public Transform transform => gameObject.transform;

        public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
    }

    public class MonoBehaviour : Component
    {
    }

    public class Collider2D : Component
    {
    }

    public class Animator : Component
    {
        Dictionary<string, int> integers = new Dictionary<string, int>();

        public void SetInteger(string name, int value) => integers[name] = value;
        public int GetInteger(string name) => integers.GetValueOrDefault(name);
    }

    public enum KeyCode
    {
        Escape
    }

    public static class Input
    {
        public static Dictionary<string, float> axes = new Dictionary<string, float>();
        public static KeyCode? keyDown;

        public static float GetAxisRaw(string axisName) => axes[axisName];
        public static bool GetKeyDown(KeyCode key) => keyDown == key;
    }

    public static class Time
    {
        public static float deltaTime;
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static string sceneToLoad;

        /// <summary>
        /// Only records the name for the host to load after the frame, whereas Unity itself loads
        /// the scene.
        /// </summary>
        public static void LoadScene(string sceneName) => sceneToLoad = sceneName;
    }
}

namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text;
    }
}
