// Stand-in for the Unity engine's object model: Object, GameObject, Component, Behaviour,
// MonoBehaviour and Transform, with the members the scripts call and those the host needs to
// build a scene. Written from the scripts' calls; not Unity's code.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        public virtual string name { get; set; }

        /// <summary>Keeps the object, with its children, when the next scene loads.</summary>
        public static void DontDestroyOnLoad(Object target) => (target as GameObject ?? ((Component)target).gameObject).kept = true;

        internal static void Destroy(Component component)
        {
            component.gameObject.components.Remove(component);
            component.destroyed = true;
        }

        public override string ToString() => name + " (" + GetType().FullName + ")";
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool kept;

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            Engine.objects.Add(this);
        }

        public string tag { get; set; } = "Untagged";
        public Transform transform { get; }
        public bool activeSelf { get; private set; } = true;
        public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        public void SetActive(bool value)
        {
            activeSelf = value;
            if (!value) Engine.StopInactiveRoutines();
        }

        public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();

        internal T[] GetComponents<T>() where T : Component => components.OfType<T>().ToArray();

        /// <summary>Adds the component, with any that its RequireComponent asks for first.</summary>
        public T AddComponent<T>() where T : Component, new()
        {
            foreach (RequireComponent require in typeof(T).GetCustomAttributes(typeof(RequireComponent), true))
            {
                if (!components.Any(require.type.IsInstanceOfType)) Attach((Component)Activator.CreateInstance(require.type));
            }
            return (T)Attach(new T());
        }

        Component Attach(Component component)
        {
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        /// <summary>Calls the method, private too, on every script of this object.</summary>
        public void SendMessage(string methodName)
        {
            if (!Engine.Message(this, methodName)) Engine.Print($"error: SendMessage {methodName} has no receiver!");
        }

        /// <summary>The first object of that name that is active, with its parents; else null.</summary>
        public static GameObject Find(string name) => Engine.objects.FirstOrDefault(o => o.name == name && o.activeInHierarchy);
    }

    public class Component : Object
    {
        internal bool destroyed;

        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;

        public override string name
        {
            get => gameObject.name;
            set => gameObject.name = value;
        }

        public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
    }

    public class Behaviour : Component
    {
        public bool enabled { get; set; } = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;
        internal bool isActiveAndEnabled => enabled && !destroyed && gameObject.activeInHierarchy;

        /// <summary>Calls the method of that name, private too, after the delay in seconds.</summary>
        public void Invoke(string methodName, float time) => Engine.Schedule(this, methodName, time);

        public void StartCoroutine(IEnumerator routine) => Engine.StartRoutine(this, routine);
    }

    /// <summary>A position is the parent's position plus the local one.</summary>
    public class Transform : Component
    {
        Transform parentTransform;

        public Vector3 localPosition { get; set; }
        public Vector3 eulerAngles { get; set; }

        public Vector3 position
        {
            get => parentTransform == null ? localPosition : parentTransform.position + localPosition;
            set => localPosition = parentTransform == null ? value : value - parentTransform.position;
        }

        /// <summary>Setting a parent keeps the world position.</summary>
        public Transform parent
        {
            get => parentTransform;
            set
            {
                var world = position;
                parentTransform = value;
                position = world;
            }
        }
    }
}
