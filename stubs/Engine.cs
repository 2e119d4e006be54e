// The Unity stand-in's own host, not a Unity API: it holds the loaded scene's objects and runs frames as the engine
// does (Awake, Start, FixedUpdate with a plain 2D physics step, Update, coroutines), loading the scenes that the
// host registers. Also the stand-in for UnityEngine.SceneManagement.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;

namespace StandIn
{
    public static class Engine
    {
        public const float FrameSeconds = 1f / 60f;
        public static string PrefsFile = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "unity-stand-in", "PlayerPrefs.txt");

        internal static readonly List<GameObject> Objects = new List<GameObject>();
        internal static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
        internal static readonly HashSet<string> keysDown = new HashSet<string>();
        internal static float time;
        internal static int frameCount;
        internal static bool inFixedStep;
        internal static string activeScene = "", pendingScene;

        static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
        static readonly List<Coroutine> coroutines = new List<Coroutine>();
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
        static Dictionary<(Collider2D, Collider2D), bool> contacts = new Dictionary<(Collider2D, Collider2D), bool>();
        static AsyncOperation loading;
        static string loadingScene;
        static float fixedTime;

        public static void RegisterScene(string name, Action build) => scenes[name] = build;
        public static void SetAxis(string axisName, float value) => axes[axisName] = value;
        public static void PressKey(string name) => keysDown.Add(name);

        // Runs the frames of so many seconds of real time at 60 frames a second.
        public static void RunSeconds(float seconds)
        {
            for (int i = (int)Math.Round(seconds / FrameSeconds); i > 0; i--) Frame();
        }

        static void Frame()
        {
            // Here progress climbs by 0.3 a frame and the scene switches once it has reached 0.9,
            // whatever the scene. In Unity it follows the real loading work.
            if (loading != null && loading.progress >= 0.9f)
            {
                pendingScene = loadingScene;
                loading.progress = 1f;
                loading.isDone = true;
                loading = null;
            }
            else if (loading != null) loading.progress = Math.Min(0.9f, loading.progress + 0.3f);
            if (pendingScene != null) Load();

            frameCount++;
            time += FrameSeconds * Time.timeScale;
            Begin();
            fixedTime += FrameSeconds * Time.timeScale;
            float step = Math.Max(Time.fixedDeltaTime, 0.0001f);
            while (fixedTime >= step)
            {
                fixedTime -= step;
                inFixedStep = true;
                Call("FixedUpdate");
                Physics(step);
                inFixedStep = false;
            }
            Call("Update");
            foreach (var coroutine in coroutines.ToArray())
                if (!coroutine.done && coroutine.frame < frameCount && time >= coroutine.resumeAt) Advance(coroutine);
            coroutines.RemoveAll(c => c.done);
            keysDown.Clear();
        }

        static IEnumerable<MonoBehaviour> Behaviours() =>
            Objects.ToArray().Where(g => g.activeInHierarchy).SelectMany(g => g.components.OfType<MonoBehaviour>().ToArray());

        // Awake when an object is first active, Start once before a behaviour's first Update.
        static void Begin()
        {
            // Here Awake comes only at the start of a frame and OnEnable is never sent. Unity
            // calls both at once when an active object or component is made.
            foreach (var behaviour in Behaviours())
                if (!behaviour.awoken && behaviour.gameObject.activeInHierarchy) { behaviour.awoken = true; Send(behaviour, "Awake"); }
            foreach (var behaviour in Behaviours())
                if (!behaviour.started && behaviour.enabled && behaviour.gameObject.activeInHierarchy) { behaviour.started = true; Send(behaviour, "Start"); }
        }

        static void Call(string message)
        {
            foreach (var behaviour in Behaviours())
                if (behaviour.started && behaviour.enabled && behaviour.gameObject.activeInHierarchy) Send(behaviour, message);
        }

        // Calls a message method by name, private ones too, as Unity does; a script's error is logged and play goes on.
        static void Send(MonoBehaviour target, string message, params object[] args)
        {
            if (!methods.TryGetValue((target.GetType(), message), out var method))
                methods[(target.GetType(), message)] = method = target.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (method == null || method.GetParameters().Length != args.Length) return;
            try
            {
                if (method.Invoke(target, args) is IEnumerator routine) StartCoroutine(target, routine);
            }
            catch (TargetInvocationException e)
            {
                Debug.LogError(e.InnerException);
            }
        }

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            var coroutine = new Coroutine { owner = owner, routine = routine };
            coroutines.Add(coroutine);
            Advance(coroutine);
            return coroutine;
        }

        // A coroutine started by its method's name, which StopCoroutine with that name stops.
        internal static Coroutine StartCoroutine(MonoBehaviour owner, string methodName)
        {
            var routine = (IEnumerator)owner.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).Invoke(owner, null);
            var coroutine = StartCoroutine(owner, routine);
            coroutine.methodName = methodName;
            return coroutine;
        }

        internal static void StopCoroutine(MonoBehaviour owner, string methodName)
        {
            foreach (var coroutine in coroutines)
                if (coroutine.owner == owner && coroutine.methodName == methodName) coroutine.done = true;
        }

        // Runs a coroutine to its next yield: null waits a frame, WaitForSeconds waits in scaled game time.
        static void Advance(Coroutine coroutine)
        {
            bool more;
            try
            {
                more = coroutine.routine.MoveNext();
            }
            catch (Exception e)
            {
                Debug.LogError(e);
                more = false;
            }
            coroutine.done = !more;
            coroutine.frame = frameCount;
            coroutine.resumeAt = coroutine.routine.Current is WaitForSeconds wait ? time + wait.seconds : time;
        }

        // An object that stops being active in the hierarchy: its behaviours get OnDisable and their coroutines stop.
        internal static void Deactivated(GameObject gameObject)
        {
            foreach (var behaviour in gameObject.components.OfType<MonoBehaviour>())
            {
                foreach (var coroutine in coroutines)
                    if (coroutine.owner == behaviour) coroutine.done = true;
                if (behaviour.awoken && behaviour.enabled) Send(behaviour, "OnDisable");
            }
        }

        internal static void Destroy(GameObject gameObject)
        {
            foreach (var member in gameObject.Hierarchy().ToList())
            {
                if (member.activeInHierarchy) Deactivated(member);
                member.destroyed = true;
            }
            gameObject.transform.parent?.children.Remove(gameObject.transform);
            Objects.RemoveAll(g => g.destroyed);
        }

        internal static AsyncOperation LoadAsync(string sceneName)
        {
            loadingScene = sceneName;
            return loading = new AsyncOperation();
        }

        // Replaces the scene's objects, all but the DontDestroyOnLoad ones, with those the named scene's builder makes.
        static void Load()
        {
            var name = pendingScene;
            pendingScene = null;
            if (!scenes.TryGetValue(name, out var build))
            {
                Debug.LogError("Scene '" + name + "' is not registered");
                return;
            }
            foreach (var root in Objects.Where(g => g.transform.parent == null && !g.keep).ToArray()) Destroy(root);
            activeScene = name;
            build();
        }

        // Moves the bodies, then sends the enter and exit messages of the box colliders that began or stopped overlapping.
        static void Physics(float step)
        {
            foreach (var body in Objects.Where(g => g.activeInHierarchy).SelectMany(g => g.components.OfType<Rigidbody2D>()).ToArray())
            {
                if (body.moveTo.HasValue) body.position = body.moveTo.Value;
                else
                {
                    // This stub uses a fixed gravity of -9.81, not Physics2D.gravity, and never
                    // pushes bodies apart on contact, as Unity's solver does.
                    body.velocity = body.velocity + new Vector2(0f, -9.81f * body.gravityScale * step);
                    body.position = body.position + body.velocity * step;
                }
                body.moveTo = null;
            }
            var colliders = Objects.Where(g => g.activeInHierarchy).SelectMany(g => g.components.OfType<Collider2D>()).Where(c => c.enabled).ToArray();
            var bodies = colliders.Select(c => c.attachedRigidbody).ToArray();
            var touching = new Dictionary<(Collider2D, Collider2D), bool>();
            for (int i = 0; i < colliders.Length; i++)
                for (int j = i + 1; j < colliders.Length; j++)
                {
                    Collider2D a = colliders[i], b = colliders[j];
                    if (bodies[i] != bodies[j] && Overlap(a, b)) touching[(a, b)] = a.isTrigger || b.isTrigger;
                }
            foreach (var pair in touching.Where(p => !contacts.ContainsKey(p.Key)).ToArray())
            {
                var (a, b) = pair.Key;
                if (!a.gameObject.activeInHierarchy || !b.gameObject.activeInHierarchy) continue;
                if (pair.Value) { Message(a, "OnTriggerEnter2D", b); Message(b, "OnTriggerEnter2D", a); }
                else { Message(a, "OnCollisionEnter2D", new Collision2D { gameObject = b.gameObject }); Message(b, "OnCollisionEnter2D", new Collision2D { gameObject = a.gameObject }); }
            }
            // This stub sends an exit only for trigger contacts. Unity also sends
            // OnCollisionExit2D when solid colliders part.
            foreach (var pair in contacts.Where(p => p.Value && !touching.ContainsKey(p.Key)).ToArray())
            {
                var (a, b) = pair.Key;
                if (a.gameObject.destroyed || b.gameObject.destroyed) continue;
                Message(a, "OnTriggerExit2D", b);
                Message(b, "OnTriggerExit2D", a);
            }
            contacts = touching;
        }

        static bool Overlap(Collider2D a, Collider2D b)
        {
            Vector3 pa = a.transform.position, pb = b.transform.position;
            // Boxes are compared at the transform's position by size alone, ignoring offset, scale
            // and rotation, which Unity's BoxCollider2D takes into account.
            return Math.Abs(pa.x - pb.x) * 2f < a.size.x + b.size.x && Math.Abs(pa.y - pb.y) * 2f < a.size.y + b.size.y;
        }

        // The collider's own object gets the message, and so does the object of the body it belongs to.
        static void Message(Collider2D collider, string message, object argument)
        {
            var body = collider.attachedRigidbody;
            var targets = body == null || body.gameObject == collider.gameObject ? new[] { collider.gameObject } : new[] { collider.gameObject, body.gameObject };
            foreach (var target in targets)
                foreach (var behaviour in target.components.OfType<MonoBehaviour>().ToArray()) Send(behaviour, message, argument);
        }
    }
}

namespace UnityEngine.SceneManagement
{
    using StandIn;

    public enum LoadSceneMode { Single, Additive }

    public struct Scene
    {
        public string name { get; internal set; }
    }

    public static class SceneManager
    {
        /// <summary>
        /// The mode is ignored here, so an additive load also replaces the scene, unlike Unity.
        /// </summary>
        public static void LoadScene(string sceneName, LoadSceneMode mode = LoadSceneMode.Single) => Engine.pendingScene = sceneName;
        public static AsyncOperation LoadSceneAsync(string sceneName) => Engine.LoadAsync(sceneName);
        public static Scene GetActiveScene() => new Scene { name = Engine.activeScene };
    }
}
