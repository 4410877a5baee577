// Stand-in for the Unity engine (not Unity itself): behaviours, coroutines, time and input, and
// Engine, the stand-in's own frame driver, which is not Unity API: whoever hosts the game (the
// example, the tests) builds a scene and calls Engine.RunFrame once per frame.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Behaviour : Component
    {
        bool isEnabled = true;
        public bool enabled
        {
            get { return isEnabled; }
            set
            {
                bool was = isEnabled;
                isEnabled = value;
                // Turning a behaviour on sends Awake the first time and then OnEnable, but turning
                // it off sends no OnDisable, unlike Unity, which calls OnDisable when a behaviour
                // is disabled.
                if (!was && value && this is MonoBehaviour behaviour && gameObject.activeInHierarchy && gameObject.inScene) Engine.Enable(behaviour);
            }
        }
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started;

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            var coroutine = new Coroutine { owner = this, routine = routine };
            Engine.Step(coroutine);
            if (!coroutine.stopped) Engine.coroutines.Add(coroutine);
            return coroutine;
        }

        public void StopAllCoroutines()
        {
            foreach (Coroutine coroutine in Engine.coroutines.Concat(Engine.running).Where(c => c.owner == this)) coroutine.stopped = true;
        }
    }

    public class Coroutine
    {
        internal MonoBehaviour owner;
        internal IEnumerator routine;
        internal float resumeAt;
        internal int afterFrame;
        internal bool stopped;
    }

    public class WaitForSeconds
    {
        internal float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public static class Engine
    {
        internal static List<GameObject> objects = new List<GameObject>();
        internal static List<Coroutine> coroutines = new List<Coroutine>();
        internal static List<Coroutine> running = new List<Coroutine>();
        static List<(Object target, float due)> destroys = new List<(Object, float)>();
        static HashSet<(Collider2D, Collider2D)> touching2D = new HashSet<(Collider2D, Collider2D)>();
        static HashSet<(Collider, Collider)> touching3D = new HashSet<(Collider, Collider)>();
        static int frame;

        /// <summary>Runs one frame of <paramref name="seconds"/> of real time: Start where due,
        /// FixedUpdate and one physics step while Time.timeScale > 0, Update, coroutines, then the
        /// destroys that are due.</summary>
        public static void RunFrame(float seconds = 1f / 60)
        {
            frame++;
            Time.deltaTime = seconds * Time.timeScale;
            Time.time += Time.deltaTime;
            foreach (MonoBehaviour behaviour in All<MonoBehaviour>())
                if (!behaviour.started && Running(behaviour)) { behaviour.started = true; Call(behaviour, "Start"); }
            if (Time.timeScale > 0)
            {
                // FixedUpdate runs exactly once per frame with that frame's delta time, unlike
                // Unity, which runs it on its own fixed timestep zero or more times per frame.
                foreach (MonoBehaviour behaviour in All<MonoBehaviour>()) if (behaviour.started && Running(behaviour)) Call(behaviour, "FixedUpdate");
                Physics2D.Step(Time.deltaTime);
                Triggers(All<Collider2D>(), touching2D, "OnTriggerEnter2D", "OnTriggerStay2D");
                Triggers(All<Collider>(), touching3D, "OnTriggerEnter", "OnTriggerStay");
            }
            foreach (MonoBehaviour behaviour in All<MonoBehaviour>()) if (behaviour.started && Running(behaviour)) Call(behaviour, "Update");
            foreach (Coroutine coroutine in coroutines.ToList())
                if (coroutine.owner.destroyed || !coroutine.owner.gameObject.activeInHierarchy) coroutines.Remove(coroutine);
                else if (frame > coroutine.afterFrame && Time.time >= coroutine.resumeAt)
                {
                    Step(coroutine);
                    if (coroutine.stopped) coroutines.Remove(coroutine);
                }
            Input.keysDown.Clear();
            foreach (var destroy in destroys.Where(d => d.due <= Time.time).ToList())
            {
                destroys.Remove(destroy);
                Remove(destroy.target);
            }
        }

        /// <summary>Empties the scene and restores time and input, so that each test starts
        /// afresh.</summary>
        public static void Reset()
        {
            objects.Clear(); coroutines.Clear(); destroys.Clear(); touching2D.Clear(); touching3D.Clear();
            Time.timeScale = 1; Time.time = 0; Time.deltaTime = 0;
            Input.axes.Clear(); Input.keysDown.Clear(); Input.touches = new Touch[0];
        }

        internal static List<T> All<T>() where T : Component
        {
            return objects.Where(o => o.activeInHierarchy && o.inScene).SelectMany(o => o.components.OfType<T>()).ToList();
        }

        static bool Running(MonoBehaviour behaviour)
        {
            return !behaviour.destroyed && behaviour.enabled && behaviour.gameObject.activeInHierarchy && behaviour.gameObject.inScene;
        }

        // Calls a method by name, private ones too; an exception is logged and the frame goes on.
        internal static void Call(MonoBehaviour behaviour, string name, object value = null)
        {
            MethodInfo method = null;
            for (Type type = behaviour.GetType(); method == null && type != null; type = type.BaseType)
                method = type.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                    .FirstOrDefault(m => m.Name == name && m.GetParameters().Length <= 1);
            if (method == null) return;
            try { method.Invoke(behaviour, method.GetParameters().Length == 1 ? new[] { value } : null); }
            catch (TargetInvocationException e) { Debug.Log(e.InnerException); }
        }

        internal static void Step(Coroutine coroutine)
        {
            running.Add(coroutine);
            try
            {
                if (!coroutine.routine.MoveNext()) coroutine.stopped = true;
                coroutine.afterFrame = frame;
                coroutine.resumeAt = Time.time + (coroutine.routine.Current is WaitForSeconds wait ? wait.seconds : 0);
            }
            catch (Exception e) { Debug.Log(e); coroutine.stopped = true; }
            running.Remove(coroutine);
        }

        // Awake and OnEnable for the behaviours of an object that has just become active.
        internal static void Wake(GameObject gameObject)
        {
            if (!gameObject.activeInHierarchy || !gameObject.inScene) return;
            foreach (MonoBehaviour behaviour in gameObject.components.OfType<MonoBehaviour>().ToList()) Enable(behaviour);
            foreach (Transform child in gameObject.transform) Wake(child.gameObject);
        }

        internal static void Enable(MonoBehaviour behaviour)
        {
            if (!behaviour.awoken) { behaviour.awoken = true; Call(behaviour, "Awake"); }
            if (behaviour.enabled) Call(behaviour, "OnEnable");
        }

        internal static void Destroy(Object target, float delay)
        {
            destroys.Add((target, delay > 0 ? Time.time + delay : float.MinValue));
        }

        /// <summary>
        /// Destroyed behaviours get no OnDisable or OnDestroy call here, unlike Unity, which sends
        /// both when it destroys an object.
        /// </summary>
        static void Remove(Object target)
        {
            if (target is GameObject gameObject)
            {
                foreach (Transform child in gameObject.transform) Remove(child.gameObject);
                foreach (Component component in gameObject.components) component.destroyed = true;
                gameObject.transform.parent = null;
                objects.Remove(gameObject);
            }
            else if (target is Component component) component.gameObject.components.Remove(component);
            if (target != null) target.destroyed = true;
        }

        static void Triggers<T>(List<T> list, HashSet<(T, T)> touching, string enter, string stay) where T : CircleCollider
        {
            var now = new HashSet<(T, T)>();
            for (int i = 0; i < list.Count; i++)
                for (int j = i + 1; j < list.Count; j++)
                {
                    T a = list[i], b = list[j];
                    // Contact here means two circles overlap and one of them is a trigger; no
                    // Rigidbody is needed, unlike Unity, which needs one on at least one side.
                    if (a.gameObject == b.gameObject || !(a.isTrigger || b.isTrigger) || Vector2.Distance(a.transform.position, b.transform.position) > a.radius + b.radius) continue;
                    now.Add((a, b));
                    string message = touching.Contains((a, b)) ? stay : enter;
                    a.SendMessage(message, b);
                    b.SendMessage(message, a);
                }
            // Pairs that stop touching simply drop out of the set, with no OnTriggerExit2D or
            // OnTriggerExit message, unlike Unity, which sends one when contact ends.
            touching.Clear();
            touching.UnionWith(now);
        }
    }

    public static class Time
    {
        public static float deltaTime, time;
        public static float timeScale = 1;
    }

    public enum KeyCode { LeftShift, F }

    public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

    public struct Touch
    {
        public int fingerId;
        public Vector2 position;
        public TouchPhase phase;
    }

    public static class Input
    {
        // Set by whoever drives the frames (stand-in only); a key is down for one frame.
        public static Dictionary<string, float> axes = new Dictionary<string, float>();
        public static HashSet<KeyCode> keysDown = new HashSet<KeyCode>();
        public static Touch[] touches = new Touch[0];

        /// <summary>
        /// Returns the value that was set, unchanged, with none of the smoothing Unity applies to
        /// keyboard axes such as Horizontal.
        /// </summary>
        public static float GetAxis(string axisName) { return axes.TryGetValue(axisName, out float value) ? value : 0; }
        public static bool GetKeyDown(KeyCode key) { return keysDown.Contains(key); }
        public static int touchCount { get { return touches.Length; } }
        public static Touch GetTouch(int index) { return touches[index]; }
    }

    public static class Debug
    {
        public static void Log(object message) { Console.WriteLine(message); }
    }

    public static class Application
    {
        // A folder under the system's temp folder, or the one PERSISTENT_DATA_PATH names.
        public static string persistentDataPath
        {
            get { return System.IO.Directory.CreateDirectory(Environment.GetEnvironmentVariable("PERSISTENT_DATA_PATH") ?? System.IO.Path.Combine(System.IO.Path.GetTempPath(), "unity-persistent-data")).FullName; }
        }
    }
}
