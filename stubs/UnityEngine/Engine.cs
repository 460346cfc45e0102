// Stand-in for the Unity engine's player loop, input, time and scene loading: not the engine. The host
// (the example, or a test) builds the scenes through Engine.buildScene and drives the frames.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public static class Engine
    {
        /// <summary>The objects in the loaded scenes; prefabs are kept out of it until cloned.</summary>
        public static readonly List<GameObject> scene = new List<GameObject>();
        /// <summary>Called with a scene's name when it loads, to build its objects.</summary>
        public static Action<string> buildScene;
        public static bool quit;
        public static double time;
        internal static readonly List<GameObject> doomed = new List<GameObject>();
        internal static readonly List<(GameObject obj, double when)> later = new List<(GameObject, double)>();
        internal static string activeScene = "", nextScene;
        static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();

        /// <summary>Forgets every object, even those kept across loads, and loads the scene.</summary>
        public static void Start(string sceneName)
        {
            scene.Clear();
            touching.Clear();
            later.Clear();
            Input.held.Clear();
            quit = false;
            time = 0;
            Load(sceneName);
        }

        /// <summary>One frame of 0.02 s: FixedUpdate, the physics step, Update, coroutines, then the
        /// destroys and the scene load asked for.</summary>
        public static void Frame()
        {
            time += Time.deltaTime;
            foreach (AudioSource sound in scene.SelectMany(obj => obj.GetComponents<AudioSource>()).Where(sound => sound.isPlaying))
                sound.time += Time.deltaTime;
            Each("FixedUpdate");
            Physics();
            Each("Update");
            foreach (MonoBehaviour script in Scripts())
                script.Resume();
            doomed.AddRange(later.Where(entry => Due(entry.when)).Select(entry => entry.obj));
            later.RemoveAll(entry => Due(entry.when));
            foreach (GameObject obj in doomed.ToList())
            {
                obj.transform.parent = null;
                Remove(obj);
            }
            doomed.Clear();
            if (nextScene != null)
                Load(nextScene);
        }

        /// <summary>Removes every object not kept across loads, then builds the named scene.</summary>
        public static void Load(string sceneName)
        {
            nextScene = null;
            foreach (GameObject obj in scene.Where(obj => obj.transform.parent == null && !obj.keep).ToList())
                Remove(obj);
            activeScene = sceneName;
            buildScene?.Invoke(sceneName);
        }

        /// <summary>Whether a moment of game time has come, within rounding.</summary>
        internal static bool Due(double when) => when <= time + 1e-6;

        static void Remove(GameObject obj)
        {
            scene.Remove(obj);
            foreach (Transform child in obj.transform)
                Remove(child.gameObject);
        }

        static List<MonoBehaviour> Scripts() => scene.SelectMany(obj => obj.GetComponents<MonoBehaviour>()).ToList();

        /// <summary>New scripts get Awake, then Start once enabled, before the message.</summary>
        static void Each(string message)
        {
            List<MonoBehaviour> scripts = Scripts();
            foreach (MonoBehaviour script in scripts.Where(script => !script.awoken))
            {
                script.awoken = true;
                script.Call("Awake");
            }
            foreach (MonoBehaviour script in scripts.Where(script => script.enabled))
            {
                if (!script.started)
                {
                    script.started = true;
                    script.Call("Start");
                }
                script.Call(message);
            }
        }

        /// <summary>Moves the rigidbodies, then tells both objects of each pair of enabled colliders that
        /// start or stop overlapping: a trigger message when either is a trigger, else a collision.</summary>
        static void Physics()
        {
            foreach (Rigidbody body in scene.SelectMany(obj => obj.GetComponents<Rigidbody>()))
            {
                body.velocity *= Math.Max(0, 1 - body.drag * Time.deltaTime);
                body.transform.position += body.velocity * Time.deltaTime;
            }
            List<Collider> colliders = scene.SelectMany(obj => obj.GetComponents<Collider>()).Where(part => part.enabled).ToList();
            var now = new HashSet<(Collider, Collider)>();
            for (int i = 0; i < colliders.Count; i++)
                for (int j = i + 1; j < colliders.Count; j++)
                    if (colliders[i].gameObject != colliders[j].gameObject
                        && Vector3.Distance(colliders[i].transform.position, colliders[j].transform.position) < colliders[i].radius + colliders[j].radius)
                        now.Add((colliders[i], colliders[j]));
            foreach (var pair in now.Except(touching))
                Contact(pair, "Enter");
            foreach (var pair in touching.Except(now))
                Contact(pair, "Exit");
            touching = now;
        }

        static void Contact((Collider a, Collider b) pair, string phase)
        {
            foreach ((Collider self, Collider other) in new[] { (pair.a, pair.b), (pair.b, pair.a) })
                if (scene.Contains(self.gameObject))
                {
                    if (pair.a.isTrigger || pair.b.isTrigger)
                        self.gameObject.Message("OnTrigger" + phase, other);
                    else
                        self.gameObject.Message("OnCollision" + phase, new Collision { gameObject = other.gameObject });
                }
        }
    }

    public static class Time
    {
        public static float deltaTime => 0.02f;
    }

    /// <summary>Answers from the buttons and keys that the host holds ("mouse0" for the left button).</summary>
    public static class Input
    {
        public static readonly HashSet<string> held = new HashSet<string>();

        public static bool GetButton(string buttonName) => held.Contains(buttonName);
        public static bool GetKey(string name) => held.Contains(name);
        public static bool GetMouseButton(int button) => held.Contains("mouse" + button);
        public static float GetAxis(string axisName) => 0;
    }

    public static class Cursor
    {
        public static bool visible = true;
    }

    /// <summary>Quit tells the host, which ends.</summary>
    public static class Application
    {
        public static void Quit() => Engine.quit = true;
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds) => this.seconds = seconds;
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name;
    }

    public static class SceneManager
    {
        /// <summary>Takes effect at the end of the frame.</summary>
        public static void LoadScene(string sceneName) => Engine.nextScene = sceneName;

        public static Scene GetActiveScene() => new Scene { name = Engine.activeScene };
    }
}
