// Stand-in for the Unity engine's built-in components: not the engine. No rendering, sound output or
// animation clips: renderers, sounds and animators only keep their state for the host to show.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    /// <summary>Moves its transform by its velocity each physics step, slowed by its drag. No gravity.</summary>
    public class Rigidbody : Component
    {
        public Vector3 velocity;
        public float drag;

        public Quaternion rotation
        {
            get => transform.rotation;
            set => transform.rotation = value;
        }

        public void AddForce(Vector3 force) => velocity += force * Time.deltaTime;
    }

    /// <summary>A sphere of the given radius around its object's position.</summary>
    public class Collider : Component
    {
        public bool enabled = true;
        public bool isTrigger;
        public float radius = 0.5f;
    }

    public class Collision
    {
        public GameObject gameObject;
    }

    public class Renderer : Component
    {
        public bool enabled = true;
    }

    public class AudioClip : Object
    {
        /// <summary>Host surface: the clip's length in seconds.</summary>
        public float length;
    }

    /// <summary>time is the seconds played since the last Play.</summary>
    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public float volume = 1;
        public bool isPlaying;
        public float time;

        public void Play()
        {
            isPlaying = true;
            time = 0;
        }

        /// <summary>Plays the clip on a new object at the position, removed when the clip ends.</summary>
        public static void PlayClipAtPoint(AudioClip clip, Vector3 position, float volume = 1)
        {
            var obj = new GameObject("One shot audio");
            obj.transform.position = position;
            AudioSource source = obj.AddComponent<AudioSource>();
            source.clip = clip;
            source.volume = volume;
            source.Play();
            Destroy(obj, clip.length);
        }

        public void Pause() => isPlaying = false;
    }

    public class Animator : Behaviour
    {
        /// <summary>Host surface: the floats set so far.</summary>
        public Dictionary<string, float> floats = new Dictionary<string, float>();

        public void SetFloat(string name, float value) => floats[name] = value;

        internal override Component CloneFor(GameObject owner, Dictionary<object, object> map)
        {
            var clone = (Animator)base.CloneFor(owner, map);
            clone.floats = new Dictionary<string, float>(floats);
            return clone;
        }
    }

    public class Camera : Behaviour
    {
        public float fieldOfView = 60;

        public static Camera main => Engine.scene.FirstOrDefault(obj => obj.tag == "MainCamera")?.GetComponent<Camera>();
    }

    public class TextMesh : Component
    {
        public string text = "";
    }
}

namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text = "";
    }
}
