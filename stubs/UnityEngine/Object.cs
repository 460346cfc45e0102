// Stand-in for the Unity engine's object model (Object, GameObject, Component, Transform,
// MonoBehaviour): not the engine. Messages reach methods by name through reflection, as in Unity.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        /// <summary>Takes effect at the end of the frame, children with their parent.</summary>
        public static void Destroy(GameObject obj) => Engine.doomed.Add(obj);

        /// <summary>Destroys the object at the end of the frame t seconds from now.</summary>
        public static void Destroy(GameObject obj, float t) => Engine.later.Add((obj, Engine.time + t));

        /// <summary>Marks a root object to outlive scene loads.</summary>
        public static void DontDestroyOnLoad(GameObject target) => target.keep = true;

        /// <summary>Clones the object, its children and components into the scene; fields that referred
        /// inside the original point at the clone's own parts.</summary>
        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
        {
            var map = new Dictionary<object, object>();
            GameObject clone = original.Clone(map);
            foreach (Component part in map.Values.OfType<Component>())
                for (Type type = part.GetType(); type != null; type = type.BaseType)
                    foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                        if (field.GetValue(part) is Object value && map.TryGetValue(value, out object own))
                            field.SetValue(part, own);
            clone.transform.parent = null;
            clone.transform.position = position;
            clone.transform.rotation = rotation;
            return clone;
        }

        internal object Copy() => MemberwiseClone();
    }

    public class GameObject : Object
    {
        public string name;
        public string tag = "Untagged";
        public Transform transform;
        internal bool keep;
        internal List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            Engine.scene.Add(this);
        }

        /// <summary>Host surface: adds a component, as the editor does.</summary>
        public T AddComponent<T>() where T : Component, new()
        {
            var part = new T { gameObject = this };
            components.Add(part);
            return part;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        public T[] GetComponentsInChildren<T>() =>
            GetComponents<T>().Concat(transform.children.SelectMany(child => child.gameObject.GetComponentsInChildren<T>())).ToArray();

        /// <summary>Host surface: the components of a type on this object alone.</summary>
        public IEnumerable<T> GetComponents<T>() => components.OfType<T>();

        public static GameObject Find(string name) => Engine.scene.FirstOrDefault(obj => obj.name == name);

        public void SendMessage(string methodName)
        {
            if (!Message(methodName))
                Console.WriteLine($"SendMessage {methodName} has no receiver!");
        }

        /// <summary>Calls the method by name on each script of this object; false when none has it.</summary>
        internal bool Message(string methodName, object argument = null)
        {
            bool received = false;
            foreach (MonoBehaviour script in components.OfType<MonoBehaviour>().ToList())
                received |= script.Call(methodName, argument);
            return received;
        }

        internal GameObject Clone(Dictionary<object, object> map)
        {
            var clone = (GameObject)Copy();
            map[this] = clone;
            clone.keep = false;
            clone.components = components.Select(part => part.CloneFor(clone, map)).ToList();
            clone.transform = (Transform)map[transform];
            clone.transform.children = transform.children.Select(child => child.gameObject.Clone(map).transform).ToList();
            Engine.scene.Add(clone);
            return clone;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject;

        public Transform transform => gameObject.transform;

        public T GetComponent<T>() => gameObject.GetComponent<T>();

        internal virtual Component CloneFor(GameObject owner, Dictionary<object, object> map)
        {
            var clone = (Component)Copy();
            clone.gameObject = owner;
            map[this] = clone;
            return clone;
        }
    }

    public class Transform : Component, IEnumerable
    {
        Vector3 place;
        Transform parentTransform;
        internal List<Transform> children = new List<Transform>();

        public Quaternion rotation = Quaternion.identity;
        public Vector3 localScale = new Vector3(1, 1, 1);

        /// <summary>World position; children move with it.</summary>
        public Vector3 position
        {
            get => place;
            set
            {
                foreach (Transform child in children)
                    child.position += value - place;
                place = value;
            }
        }

        public Transform parent
        {
            get => parentTransform;
            set
            {
                parentTransform?.children.Remove(this);
                parentTransform = value;
                parentTransform?.children.Add(this);
            }
        }

        public Vector3 forward => rotation * new Vector3(0, 0, 1);
        public Vector3 right => rotation * new Vector3(1, 0, 0);
        public Vector3 up => rotation * new Vector3(0, 1, 0);

        public void LookAt(Transform target)
        {
            Vector3 way = target.position - position;
            if (way.magnitude > 0)
                rotation = Quaternion.Euler(new Vector3(
                    -(float)(Math.Asin(way.y / way.magnitude) * 180 / Math.PI),
                    (float)(Math.Atan2(way.x, way.z) * 180 / Math.PI), 0));
        }

        public IEnumerator GetEnumerator() => children.ToList().GetEnumerator();
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started;
        List<(IEnumerator routine, double wake)> routines = new List<(IEnumerator, double)>();

        /// <summary>Runs the routine to its first yield; the engine resumes it after Update.</summary>
        public void StartCoroutine(IEnumerator routine) => Step(routine);

        void Step(IEnumerator routine)
        {
            if (Guard(routine.MoveNext))
                // WaitForSeconds resumes after that much game time, any other yield on the next frame.
                routines.Add((routine, Engine.time + (routine.Current is WaitForSeconds wait ? wait.seconds : 0.01)));
        }

        internal void Resume()
        {
            foreach (var due in routines.Where(entry => Engine.Due(entry.wake)).ToList())
            {
                routines.Remove(due);
                Step(due.routine);
            }
        }

        /// <summary>Calls a method by name, private ones too; false when this script has none.</summary>
        internal bool Call(string methodName, object argument = null)
        {
            MethodInfo method = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (method == null)
                return false;
            Guard(() => method.Invoke(this, method.GetParameters().Length == 0 ? null : new[] { argument }));
            return true;
        }

        /// <summary>An exception in a script is printed and the frame goes on, as in Unity.</summary>
        static T Guard<T>(Func<T> action)
        {
            try
            {
                return action();
            }
            catch (Exception error)
            {
                Exception cause = error is TargetInvocationException { InnerException: not null } ? error.InnerException : error;
                Console.WriteLine($"{cause.GetType().Name}: {cause.Message}");
                return default;
            }
        }

        internal override Component CloneFor(GameObject owner, Dictionary<object, object> map)
        {
            var clone = (MonoBehaviour)base.CloneFor(owner, map);
            clone.awoken = clone.started = false;
            clone.routines = new List<(IEnumerator, double)>();
            return clone;
        }
    }
}
