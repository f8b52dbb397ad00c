// A plain stand-in for the Unity engine, which is not rebuilt: scene objects, their components and
// the frame loop, with only the members that the scripts, CameraMovement and the example call.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class GameObject
    {
        public string name;
        public string tag = "Untagged";
        bool active = true;
        readonly List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            Engine.objects.Add(this);
        }

        public Transform transform { get; }
        public bool activeSelf => active;

        /// <summary>
        /// An AudioSource plays when its object becomes active (play on awake) and stops when it is
        /// deactivated.
        /// </summary>
        public void SetActive(bool value)
        {
            if (active == value) return;
            active = value;
            foreach (AudioSource source in GetComponents<AudioSource>())
            {
                if (value) source.Play(); else source.Stop();
            }
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();
        public T[] GetComponents<T>() where T : Component => components.OfType<T>().ToArray();

        /// <summary>Finds an active object only.</summary>
        public static GameObject Find(string name) => Engine.objects.Find(o => o.active && o.name == name);

        public static GameObject[] FindGameObjectsWithTag(string tag) =>
            Engine.objects.Where(o => o.active && o.tag == tag).ToArray();
    }

    public class Component
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public string tag => gameObject.tag;
        public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;

        /// <summary>Nothing is drawn here, so a material holds nothing to release.</summary>
        public static void Destroy(Material obj) { }
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Quaternion rotation = Quaternion.identity;
        public Vector3 localScale = new Vector3(1f, 1f, 1f);

        public void LookAt(Transform target) =>
            rotation = Quaternion.LookRotation(target.position - position, new Vector3(0f, 1f, 0f));
    }

    public static class Time
    {
        public static float deltaTime;
    }

    /// <summary>The host's side of the engine: the scene's objects and the frame loop.</summary>
    public static class Engine
    {
        public static readonly List<GameObject> objects = new List<GameObject>();

        /// <summary>
        /// Calls Start once on each enabled behaviour of an active object before its first Update,
        /// then Update on each enabled behaviour of an active object.
        /// </summary>
        public static void Frame(float deltaTime)
        {
            Time.deltaTime = deltaTime;
            List<MonoBehaviour> live = objects.Where(o => o.activeSelf)
                .SelectMany(o => o.GetComponents<MonoBehaviour>()).Where(b => b.enabled).ToList();
            foreach (MonoBehaviour behaviour in live.Where(b => !b.started))
            {
                behaviour.started = true;
                Call(behaviour, "Start");
            }
            foreach (MonoBehaviour behaviour in live)
            {
                if (behaviour.enabled && behaviour.gameObject.activeSelf) Call(behaviour, "Update");
            }
        }

        static void Call(MonoBehaviour behaviour, string message) =>
            behaviour.GetType()
                .GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null)
                ?.Invoke(behaviour, null);
    }
}
