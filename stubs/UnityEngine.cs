// Stand-in for the game engine (namespace UnityEngine): not the engine, only the members that the
// game's scripts call, so that they run outside it. One scene of named objects with components;
// Engine.RunFrame is the host's call that runs one frame (Start, then Update); the host sets Input
// and sends the mouse messages itself (SendMessage("OnMouseDown") and the like). The camera maps
// screen points to the same world points. Application, Screen and Cursor keep what the scripts
// ask of them for the host to read.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        /// <summary>Removes a component from its object at once; null is no error.</summary>
        public static void Destroy(Object obj)
        {
            // A GameObject passed here stays in the scene, unlike Unity, which destroys the whole
            // object.
            Component c = obj as Component;
            if (c != null)
            {
                c.destroyed = true;
                c.gameObject.components.Remove(c);
            }
        }
    }

    public class GameObject : Object
    {
        internal static readonly List<GameObject> scene = new List<GameObject>();
        internal readonly List<Component> components = new List<Component>();
        public string name;
        public string tag;
        public Transform transform { get; private set; }

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            scene.Add(this);
        }

        public static GameObject Find(string name)
        {
            return scene.FirstOrDefault(g => g.name == name);
        }

        public static GameObject[] FindGameObjectsWithTag(string tag)
        {
            // A tag never used gives an empty array here, unlike Unity, which throws for a tag not
            // defined in the project.
            return scene.Where(g => g.tag == tag).ToArray();
        }

        public T AddComponent<T>() where T : Component, new()
        {
            return (T)AddComponent(typeof(T));
        }

        Component AddComponent(Type type)
        {
            foreach (RequireComponent required in type.GetCustomAttributes(typeof(RequireComponent), true))
            {
                if (!components.Any(required.type.IsInstanceOfType)) AddComponent(required.type);
            }
            // No Awake or OnEnable runs on adding here, unlike Unity, which calls them at once.
            Component c = (Component)Activator.CreateInstance(type);
            c.gameObject = this;
            components.Add(c);
            return c;
        }

        public T GetComponent<T>() where T : Component
        {
            return components.OfType<T>().FirstOrDefault();
        }

        public Component GetComponent(string type)
        {
            return components.FirstOrDefault(c => c.GetType().Name == type);
        }

        /// <summary>Calls the named method on every script of the object; no receiver is no error.</summary>
        public void SendMessage(string methodName)
        {
            foreach (MonoBehaviour b in components.OfType<MonoBehaviour>().ToList())
            {
                if (!b.destroyed) b.Send(methodName);
            }
        }
    }

    public class Component : Object
    {
        internal bool destroyed;
        public GameObject gameObject { get; internal set; }
        public Transform transform { get { return gameObject.transform; } }

        public T GetComponent<T>() where T : Component
        {
            return gameObject.GetComponent<T>();
        }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool startCalled;

        internal void Send(string methodName)
        {
            MethodInfo m = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
            if (m != null) m.Invoke(this, BindingFlags.DoNotWrapExceptions, null, null, null);
        }
    }

    /// <summary>The host's side of the engine.</summary>
    public static class Engine
    {
        /// <summary>Start once for each script not yet started, then Update on each enabled one.</summary>
        public static void RunFrame()
        {
            List<MonoBehaviour> all = GameObject.scene.SelectMany(g => g.components).OfType<MonoBehaviour>().ToList();
            foreach (MonoBehaviour b in all)
            {
                // Start runs here even on a disabled script, unlike Unity, which waits until the
                // script is enabled.
                if (!b.startCalled && !b.destroyed)
                {
                    b.startCalled = true;
                    b.Send("Start");
                }
            }
            foreach (MonoBehaviour b in all)
            {
                if (b.enabled && !b.destroyed) b.Send("Update");
            }
            Input.keysUp.Clear();
        }
    }

    public class Transform : Component
    {
        Transform parentTransform;
        readonly List<Transform> children = new List<Transform>();
        public Vector3 localPosition;
        public Vector3 localScale = new Vector3(1f, 1f, 1f);
        public Vector3 eulerAngles;

        public string name { get { return gameObject.name; } }

        public Vector3 position
        {
            // Parent rotation and scale are ignored here, unlike Unity, which applies them between
            // local and world positions.
            get { return parentTransform == null ? localPosition : parentTransform.position + localPosition; }
            set { localPosition = parentTransform == null ? value : value - parentTransform.position; }
        }

        /// <summary>The child keeps its place in the world when it changes parent.</summary>
        public Transform parent
        {
            get { return parentTransform; }
            set
            {
                Vector3 world = position;
                if (parentTransform != null) parentTransform.children.Remove(this);
                parentTransform = value;
                if (value != null) value.children.Add(this);
                position = world;
            }
        }

        public int childCount { get { return children.Count; } }

        public Transform GetChild(int index)
        {
            return children[index];
        }

        public void Rotate(float xAngle, float yAngle, float zAngle)
        {
            // Angles add up without wrapping here, unlike Unity, whose eulerAngles come back
            // within 0 to 360.
            eulerAngles = eulerAngles + new Vector3(xAngle, yAngle, zAngle);
        }
    }

    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
        public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
        /// <summary>
        /// Comparison is exact here, unlike Unity, whose == treats vectors within a tiny distance
        /// as equal.
        /// </summary>
        public static bool operator ==(Vector3 a, Vector3 b) { return a.x == b.x && a.y == b.y && a.z == b.z; }
        public static bool operator !=(Vector3 a, Vector3 b) { return !(a == b); }
        public override bool Equals(object other) { return other is Vector3 && this == (Vector3)other; }
        public override int GetHashCode() { return HashCode.Combine(x, y, z); }
    }

    public struct Color
    {
        public float r, g, b, a;

        public Color(float r, float g, float b, float a)
        {
            this.r = r;
            this.g = g;
            this.b = b;
            this.a = a;
        }
    }

    public class Camera
    {
        public static readonly Camera main = new Camera();

        public Vector3 ScreenToWorldPoint(Vector3 position)
        {
            return position;
        }
    }

    public enum KeyCode { Escape }

    public static class Input
    {
        public static Vector3 mousePosition;
        /// <summary>Keys released this frame, set by the host and cleared after the frame.</summary>
        public static readonly HashSet<KeyCode> keysUp = new HashSet<KeyCode>();

        public static bool GetKeyUp(KeyCode key)
        {
            return keysUp.Contains(key);
        }
    }

    public enum ScreenOrientation { Unknown, LandscapeLeft }

    public static class Screen
    {
        public static bool fullScreen = true;
        public static ScreenOrientation orientation;
    }

    public static class Cursor
    {
        public static bool visible = true;
    }

    public static class Time
    {
        /// <summary>
        /// Every frame lasts a fixed 1/30 s here, unlike Unity, where deltaTime is the measured
        /// length of the last frame.
        /// </summary>
        public static float deltaTime = 1f / 30f;
    }

    public static class Application
    {
        /// <summary>The level last asked for, -1 before any.</summary>
        public static int loadedLevel = -1;
        public static string openedURL;
        public static bool quitRequested;

        /// <summary>Ends every object of the scene and keeps the level asked for.</summary>
        public static void LoadLevel(int index)
        {
            foreach (GameObject g in GameObject.scene)
            {
                foreach (Component c in g.components) c.destroyed = true;
            }
            GameObject.scene.Clear();
            loadedLevel = index;
        }

        public static void OpenURL(string url)
        {
            openedURL = url;
        }

        public static void Quit()
        {
            quitRequested = true;
        }
    }

    public class AudioSource : Component
    {
        public bool isPlaying { get; private set; }
        public void Play() { isPlaying = true; }
        public void Stop() { isPlaying = false; }
    }

    public class ParticleSystem : Component
    {
        public bool isPlaying { get; private set; }
        public void Play() { isPlaying = true; }
        public void Stop() { isPlaying = false; }
    }

    public class BoxCollider : Component { }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class RequireComponent : Attribute
    {
        public readonly Type type;
        public RequireComponent(Type type) { this.type = type; }
    }

    public class HeaderAttribute : Attribute
    {
        public HeaderAttribute(string header) { }
    }

    public class SpaceAttribute : Attribute
    {
        public SpaceAttribute(float height) { }
    }
}
