// Stand-in for the Unity engine, not the engine itself: objects, components and the player loop,
// written from what the game's scripts, the start and the tests call.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name;
        internal bool destroyed;

        // A destroyed object counts as null, as in the engine.
        public static implicit operator bool(Object _obj) => !(_obj is null) && !_obj.destroyed;
        public static bool operator ==(Object _a, Object _b) => _a ? ReferenceEquals(_a, _b) : !_b;
        public static bool operator !=(Object _a, Object _b) => !(_a == _b);
        public override bool Equals(object _other) => base.Equals(_other);
        public override int GetHashCode() => base.GetHashCode();

        public static Object FindObjectOfType(Type _type) => GameObject.ActiveComponents().FirstOrDefault(_type.IsInstanceOfType);
    }

    public class GameObject : Object
    {
        internal static List<GameObject> scene = new List<GameObject>();
        internal List<Component> components = new List<Component>();
        public Transform transform;
        public bool activeSelf { get; private set; } = true;
        public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        public GameObject(string _name)
        {
            name = _name;
            transform = AddComponent<Transform>();
            scene.Add(this);
        }

        internal static List<Component> ActiveComponents() => scene.Where(g => g.activeInHierarchy).SelectMany(g => g.components).ToList();

        public static GameObject Find(string _name) => scene.FirstOrDefault(g => g.name == _name && g.activeInHierarchy);

        /// <summary>
        /// Here only the flag changes; Unity also runs OnEnable or OnDisable, and Awake on an
        /// object's first activation, which this stub runs only in PlayerLoop.Load.
        /// </summary>
        public void SetActive(bool _value) => activeSelf = _value;

        public T AddComponent<T>() where T : Component
        {
            // Unity runs Awake and OnEnable as soon as a component is added to an active object;
            // this stub only creates and attaches it.
            var component = (T)Activator.CreateInstance(typeof(T), true);
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        // Reaches inactive objects too.
        public void SendMessage(string _name, object _value = null)
        {
            bool received = false;
            foreach (var behaviour in components.OfType<MonoBehaviour>().ToList())
            {
                received |= behaviour.Call(_name, _value);
            }
            if (!received) { Console.Error.WriteLine("SendMessage " + _name + " has no receiver!"); }
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public T GetComponent<T>() => gameObject.GetComponent<T>();
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Transform parent;
    }

    public class MonoBehaviour : Component
    {
        internal bool started;

        // Calls a method by name, public or not, as the engine calls Awake, Update and messages.
        internal bool Call(string _name, object _value = null)
        {
            var method = GetType().GetMethod(_name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
            if (method == null) { return false; }
            object[] args = method.GetParameters().Length == 0 ? null : new[] { _value };
            method.Invoke(this, BindingFlags.DoNotWrapExceptions, null, args, null);
            return true;
        }
    }

    // The start and the tests drive the engine through this: Load as a scene loads, Frame once a frame.
    public static class PlayerLoop
    {
        public static void Load(Action _buildScene)
        {
            foreach (var obj in GameObject.scene)
            {
                obj.destroyed = true;
                obj.components.ForEach(c => c.destroyed = true);
            }
            GameObject.scene.Clear();
            _buildScene();
            Behaviours().ForEach(b => b.Call("Awake"));
        }

        public static void Frame()
        {
            foreach (var behaviour in Behaviours().Where(b => !b.started))
            {
                behaviour.started = true;
                behaviour.Call("Start");
            }
            Behaviours().ForEach(b => b.Call("Update"));
            Input.EndFrame();
        }

        static List<MonoBehaviour> Behaviours() => GameObject.ActiveComponents().OfType<MonoBehaviour>().ToList();
    }
}
