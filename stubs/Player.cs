// Stand-in only: the engine has no such class. Player plays the engine's part for the example and
// the tests: it holds the level, runs frames, timers and coroutines, and carries out LoadLevel.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Player
    {
        /// <summary>
        /// Seconds of one frame.
        /// </summary>
        public const float Step = 0.02f;

        /// <summary>
        /// The builder of each level number, called when that level is loaded.
        /// </summary>
        public static readonly Dictionary<int, Action> Levels = new Dictionary<int, Action>();

        internal static readonly List<Transform> roots = new List<Transform>();
        internal static int pending = -1;
        static readonly List<(double due, GameObject owner, Action act)> timers = new List<(double, GameObject, Action)>();
        static readonly HashSet<MonoBehaviour> started = new HashSet<MonoBehaviour>();
        static int frames;

        static double time => frames * (double)Step;

        /// <summary>
        /// Empties the level and forgets the builders, as a new start of the engine.
        /// </summary>
        public static void Reset()
        {
            roots.Clear();
            timers.Clear();
            started.Clear();
            Levels.Clear();
            frames = 0;
            pending = -1;
            Application.loadedLevel = 0;
            AudioListener.pause = false;
        }

        /// <summary>
        /// The object at a path such as "Tools/1", made with a SpriteRenderer where missing, along
        /// with its missing parents.
        /// </summary>
        public static GameObject Make(string path)
        {
            Transform parent = null;
            foreach (string name in path.Split('/'))
            {
                Transform next = (parent == null ? roots : parent.children).FirstOrDefault(t => t.name == name);
                if (next == null)
                {
                    GameObject made = new GameObject(name);
                    made.AddComponent<SpriteRenderer>();
                    next = made.transform;
                    if (parent != null)
                    {
                        next.parent = parent;
                    }
                }
                parent = next;
            }
            return parent.gameObject;
        }

        /// <summary>
        /// Plays frames for that long: Start once for each active behaviour not yet started, Update
        /// on the active ones, then due Invokes, coroutine steps and Destroys, then a LoadLevel.
        /// </summary>
        public static void Run(float seconds)
        {
            for (int n = (int)Math.Round(seconds / Step); n > 0; n--)
            {
                MonoBehaviour[] live = Active().SelectMany(g => g.components.OfType<MonoBehaviour>()).ToArray();
                foreach (MonoBehaviour behaviour in live)
                {
                    if (behaviour.gameObject.activeInHierarchy && started.Add(behaviour))
                    {
                        Call(behaviour, "Start", null);
                    }
                }
                foreach (MonoBehaviour behaviour in live)
                {
                    if (behaviour.gameObject.activeInHierarchy)
                    {
                        Call(behaviour, "Update", null);
                    }
                }
                frames++;
                for (var due = Due(); due.act != null; due = Due())
                {
                    timers.Remove(due);
                    if (due.owner == null || !due.owner.destroyed)
                    {
                        due.act();
                    }
                }
                if (pending >= 0)
                {
                    foreach (Transform root in roots.ToArray())
                    {
                        if (!root.gameObject.kept)
                        {
                            root.gameObject.Kill();
                        }
                    }
                    Application.loadedLevel = pending;
                    pending = -1;
                    if (Levels.TryGetValue(Application.loadedLevel, out Action build))
                    {
                        build();
                    }
                }
            }
        }

        /// <summary>
        /// The earliest timer due by now, if any.
        /// </summary>
        static (double due, GameObject owner, Action act) Due()
        {
            return timers.Where(t => t.due <= time + Step / 2).OrderBy(t => t.due).FirstOrDefault();
        }

        internal static IEnumerable<GameObject> Active()
        {
            var stack = new Stack<Transform>(Enumerable.Reverse(roots));
            while (stack.Count > 0)
            {
                Transform next = stack.Pop();
                if (next.gameObject.activeSelf)
                {
                    yield return next.gameObject;
                    foreach (Transform child in Enumerable.Reverse(next.children))
                    {
                        stack.Push(child);
                    }
                }
            }
        }

        internal static void Schedule(float seconds, GameObject owner, Action act)
        {
            timers.Add((time + seconds, owner, act));
        }

        /// <summary>
        /// Runs a coroutine to its next yield; a WaitForSeconds resumes it that much later, any
        /// other yield in the next frame.
        /// </summary>
        internal static void Resume(GameObject owner, IEnumerator routine)
        {
            if (routine.MoveNext())
            {
                WaitForSeconds wait = routine.Current as WaitForSeconds;
                Schedule(wait == null ? Step : wait.seconds, owner, () => Resume(owner, routine));
            }
        }

        internal static void Call(object target, string methodName, object value)
        {
            MethodInfo method = target.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (method != null)
            {
                object[] args = method.GetParameters().Length == 0 ? null : new[] { value };
                method.Invoke(target, BindingFlags.DoNotWrapExceptions, null, args, null);
            }
        }
    }
}
