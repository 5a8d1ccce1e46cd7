// Stand-in for the Unity engine (UnityEngine), which no registry serves: not the engine, only the
// plain members that the game's scripts, the iTween replacement, the example and the tests call.
// Player (Player.cs) plays the engine's frame loop.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        public virtual string name { get; set; }

        /// <summary>
        /// A copy named "name(Clone)" with copies of the components and children, placed in the level.
        /// </summary>
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            // Only a GameObject can be passed here and the rotation is ignored; Unity accepts
            // components too and applies the rotation.
            GameObject copy = ((GameObject)original).Copy(null);
            copy.name = original.name + "(Clone)";
            copy.transform.position = position;
            return copy;
        }

        public static void Destroy(Object obj, float t = 0)
        {
            // Destroying a component throws here on the cast, while Unity removes just that
            // component.
            Player.Schedule(t, null, ((GameObject)obj).Kill);
        }

        public static void DontDestroyOnLoad(Object obj)
        {
            ((GameObject)obj).kept = true;
        }
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool kept, destroyed;
        /// <summary>
        /// Any tag string is accepted here; Unity throws when a tag that is not defined in the
        /// project is set.
        /// </summary>
        public string tag { get; set; } = "Untagged";
        public bool activeSelf { get; private set; } = true;
        public Transform transform { get; }
        public GameObject gameObject => this;

        /// <summary>
        /// A new object is a root of the current level until it gets a parent.
        /// </summary>
        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform { gameObject = this };
            Player.roots.Add(transform);
        }

        public bool activeInHierarchy =>
            activeSelf && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        public void SetActive(bool value)
        {
            activeSelf = value;
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        public T GetComponent<T>()
        {
            return components.OfType<T>().FirstOrDefault();
        }

        /// <summary>
        /// Calls the method, private ones too, on each MonoBehaviour of this object.
        /// </summary>
        public void SendMessage(string methodName, object value = null)
        {
            foreach (MonoBehaviour behaviour in components.OfType<MonoBehaviour>().ToArray())
            {
                Player.Call(behaviour, methodName, value);
            }
        }

        /// <summary>
        /// Only the object's own name is matched, so a path with slashes finds nothing here; Unity
        /// follows such a path through the hierarchy.
        /// </summary>
        public static GameObject Find(string name)
        {
            return Player.Active().FirstOrDefault(g => g.name == name);
        }

        public static GameObject FindGameObjectWithTag(string tag)
        {
            return Player.Active().FirstOrDefault(g => g.tag == tag);
        }

        public static GameObject[] FindGameObjectsWithTag(string tag)
        {
            return Player.Active().Where(g => g.tag == tag).ToArray();
        }

        internal GameObject Copy(Transform parent)
        {
            GameObject copy = new GameObject(name) { tag = tag, activeSelf = activeSelf };
            if (parent != null)
            {
                copy.transform.parent = parent;
            }
            copy.transform.position = transform.position;
            copy.transform.localScale = transform.localScale;
            foreach (Component component in components)
            {
                copy.components.Add(component.CopyTo(copy));
            }
            foreach (Transform child in transform)
            {
                child.gameObject.Copy(copy.transform);
            }
            return copy;
        }

        internal void Kill()
        {
            if (destroyed)
            {
                return;
            }
            foreach (Transform child in transform)
            {
                child.gameObject.Kill();
            }
            destroyed = true;
            (transform.parent == null ? Player.roots : transform.parent.children).Remove(transform);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public string tag => gameObject.tag;

        public override string name
        {
            get { return gameObject.name; }
            set { gameObject.name = value; }
        }

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }

        internal Component CopyTo(GameObject owner)
        {
            Component copy = (Component)MemberwiseClone();
            copy.gameObject = owner;
            return copy;
        }
    }

    public class Transform : Component, IEnumerable
    {
        internal readonly List<Transform> children = new List<Transform>();
        Transform parentTransform;
        public Vector3 position;
        public Vector3 localScale = new Vector3(1, 1, 1);

        public Transform parent
        {
            get { return parentTransform; }
            set
            {
                (parentTransform == null ? Player.roots : parentTransform.children).Remove(this);
                parentTransform = value;
                (value == null ? Player.roots : value.children).Add(this);
            }
        }

        public int childCount => children.Count;

        public Transform GetChild(int index)
        {
            return children[index];
        }

        /// <summary>
        /// A direct child by name, inactive ones too.
        /// </summary>
        public Transform FindChild(string name)
        {
            return children.FirstOrDefault(c => c.name == name);
        }

        public IEnumerator GetEnumerator()
        {
            return children.ToArray().GetEnumerator();
        }
    }

    public class Behaviour : Component
    {
        /// <summary>
        /// Player.Run never reads this flag, so a disabled behaviour still gets Start and Update
        /// here; Unity calls neither on it.
        /// </summary>
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        /// <summary>
        /// Runs even when the object has been hidden meanwhile, not once it is destroyed.
        /// </summary>
        public void Invoke(string methodName, float time)
        {
            Player.Schedule(time, gameObject, () => Player.Call(this, methodName, null));
        }

        /// <summary>
        /// Nothing stops the routine when the object is deactivated, only when it is destroyed;
        /// Unity stops coroutines on deactivation too.
        /// </summary>
        public void StartCoroutine(IEnumerator routine)
        {
            Player.Resume(gameObject, routine);
        }
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    public static class Application
    {
        public static int loadedLevel { get; internal set; }

        /// <summary>
        /// Carried out at the end of the frame.
        /// </summary>
        public static void LoadLevel(int index)
        {
            Player.pending = index;
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }
    }

    public static class Mathf
    {
        public static float Abs(float f)
        {
            return Math.Abs(f);
        }
    }

    public struct Vector2
    {
        public float x, y;

        public Vector2(float x, float y)
        {
            this.x = x;
            this.y = y;
        }

        public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y, 0);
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
    }

    public struct Quaternion
    {
        public static Quaternion identity => new Quaternion();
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

    public class Sprite : Object
    {
    }

    public class SpriteRenderer : Component
    {
        public Sprite sprite;
        public Color color = new Color(1, 1, 1, 1);
    }

    public class AudioSource : Behaviour
    {
        public bool isPlaying { get; private set; }

        public void Play()
        {
            isPlaying = true;
        }

        /// <summary>
        /// The delay is ignored and isPlaying turns true at once.
        /// </summary>
        public void PlayDelayed(float delay)
        {
            isPlaying = true;
        }

        public void Pause()
        {
            isPlaying = false;
        }
    }

    public static class AudioListener
    {
        public static bool pause;
    }

    public class Animator : Behaviour
    {
        /// <summary>
        /// The state last played (the stand-in's own).
        /// </summary>
        public string state;

        public void Play(string stateName)
        {
            state = stateName;
        }
    }

    public class Collider2D : Behaviour
    {
    }

    public class Rigidbody2D : Component
    {
        public float gravityScale;
    }

    /// <summary>
    /// An orthographic camera.
    /// </summary>
    public class Camera : Behaviour
    {
        public float orthographicSize = 5;
        public float aspect = 1;

        public static Camera main => GameObject.FindGameObjectWithTag("MainCamera")?.GetComponent<Camera>();

        public Vector3 ViewportToWorldPoint(Vector3 position)
        {
            return new Vector3(transform.position.x + (2 * position.x - 1) * orthographicSize * aspect,
                transform.position.y + (2 * position.y - 1) * orthographicSize, transform.position.z + position.z);
        }
    }
}
