// Stand-in for the Unity engine's object model and player loop (UnityEngine.Object, GameObject,
// Component, Transform, MonoBehaviour, coroutines), so that the game's scripts run on .NET.
// Nothing is drawn: objects keep their state and the scripts' messages are called by name.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        internal Object Clone()
        {
            return (Object)MemberwiseClone();
        }

        // The copy stands for a prefab's instance: it is active whatever the template's state.
        public static T Instantiate<T>(T original) where T : Object
        {
            GameObject source = original as GameObject ?? ((Component)(object)original).gameObject;
            // The copy keeps the original's name here, while Unity's Instantiate gives the clone
            // the original's name with "(Clone)" added.
            GameObject copy = source.Copy();
            copy.active = false;
            copy.SetActive(true);
            if (original is GameObject)
            {
                return (T)(object)copy;
            }
            return (T)(object)copy.components[source.components.IndexOf((Component)(object)original)];
        }

        public static void Destroy(Object obj)
        {
            // Destroy takes only a GameObject here, so a component passed in fails the cast, while
            // Unity destroys just that component and leaves its object.
            Engine.doomed.Add((GameObject)obj);
        }

        public static T[] FindObjectsOfType<T>() where T : Object
        {
            return GameObject.scene.Where(g => g.activeInHierarchy).SelectMany(g => g.components.OfType<T>()).ToArray();
        }
    }

    public class GameObject : Object
    {
        internal static List<GameObject> scene = new List<GameObject>();
        internal static bool loading;
        internal List<Component> components = new List<Component>();
        internal bool destroyed;
        internal bool active = true;

        public Transform transform;

        // Every object gets a RectTransform, so UI and world objects share one kind of transform.
        public GameObject(string name)
        {
            this.name = name;
            transform = new RectTransform();
            transform.gameObject = this;
            components.Add(transform);
            scene.Add(this);
        }

        public GameObject gameObject
        {
            get { return this; }
        }

        public bool activeInHierarchy
        {
            get { return active && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        public static GameObject Find(string name)
        {
            // The name is matched whole here, while Unity's GameObject.Find reads a name
            // containing slashes as a path through the hierarchy.
            return scene.FirstOrDefault(g => g.name == name && g.activeInHierarchy);
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T c = new T();
            c.gameObject = this;
            components.Add(c);
            if (activeInHierarchy && !loading)
            {
                Engine.Wake(c);
            }
            return c;
        }

        public T GetComponent<T>()
        {
            return components.OfType<T>().FirstOrDefault();
        }

        public T GetComponentInChildren<T>()
        {
            T found = GetComponent<T>();
            foreach (Transform child in transform.children)
            {
                if (found == null && child.gameObject.activeInHierarchy)
                {
                    found = child.gameObject.GetComponentInChildren<T>();
                }
            }
            return found;
        }

        public void SetActive(bool value)
        {
            bool was = activeInHierarchy;
            active = value;
            if (!loading && was != activeInHierarchy)
            {
                Switch(value);
            }
        }

        // Calls a message by name on every component, as an animation event does.
        public void SendMessage(string methodName)
        {
            // A message that no component has is skipped silently here, while Unity's SendMessage
            // by default logs an error when nothing receives it.
            foreach (Component c in components.ToArray())
            {
                Engine.Send(c, methodName);
            }
        }

        internal void Switch(bool on)
        {
            foreach (Component c in components.ToArray())
            {
                if (on)
                {
                    Engine.Wake(c);
                }
                else
                {
                    Engine.Sleep(c);
                }
            }
            foreach (Transform child in transform.children.ToArray())
            {
                if (child.gameObject.active)
                {
                    child.gameObject.Switch(on);
                }
            }
        }

        internal GameObject Copy()
        {
            GameObject copy = (GameObject)Clone();
            copy.components = new List<Component>();
            foreach (Component c in components)
            {
                Component k = (Component)c.Clone();
                k.gameObject = copy;
                k.awoken = k.enabled = k.started = false;
                k.Copied();
                copy.components.Add(k);
            }
            copy.transform = copy.GetComponent<Transform>();
            scene.Add(copy);
            foreach (Transform child in transform.children)
            {
                child.gameObject.Copy().transform.SetParent(copy.transform, false);
            }
            return copy;
        }

        internal void Remove()
        {
            foreach (Transform child in transform.children.ToArray())
            {
                child.gameObject.Remove();
            }
            if (activeInHierarchy)
            {
                Switch(false);
            }
            foreach (Component c in components.Where(c => c.awoken))
            {
                Engine.Send(c, "OnDestroy");
            }
            destroyed = true;
            scene.Remove(this);
            transform.SetParent(null, false);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject;
        internal bool awoken, enabled, started;

        public Transform transform
        {
            get { return gameObject.transform; }
        }

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }

        public T GetComponentInChildren<T>()
        {
            return gameObject.GetComponentInChildren<T>();
        }

        // A copy made by Instantiate drops what must not be shared with its original.
        internal virtual void Copied()
        {
        }
    }

    public class Behaviour : Component
    {
    }

    public class MonoBehaviour : Behaviour
    {
        public Coroutine StartCoroutine(string methodName)
        {
            Engine.Routine r = new Engine.Routine { owner = this, name = methodName };
            r.body = (IEnumerator)Engine.Find(GetType(), methodName).Invoke(this, null);
            Engine.routines.Add(r);
            Engine.Step(r);
            // Always null here, while Unity returns a Coroutine object for the routine it started.
            return null;
        }

        public void StopCoroutine(string methodName)
        {
            foreach (Engine.Routine r in Engine.routines.Where(r => r.owner == this && r.name == methodName))
            {
                r.stopped = true;
            }
        }

        public static void print(object message)
        {
            Debug.Log(message);
        }
    }

    public class Coroutine
    {
    }

    public class WaitForSeconds
    {
        internal float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    public class Transform : Component
    {
        internal List<Transform> children = new List<Transform>();
        Transform parentTransform;

        public Vector3 localPosition;
        public Quaternion rotation;

        public Transform parent
        {
            get { return parentTransform; }
            set { SetParent(value, true); }
        }

        public Vector3 position
        {
            // World position is the parent's position plus the local one, so parent rotation and
            // scale are ignored here, unlike Unity.
            get { return parentTransform == null ? localPosition : parentTransform.position + localPosition; }
            set { localPosition = parentTransform == null ? value : value - parentTransform.position; }
        }

        public void SetParent(Transform newParent, bool worldPositionStays)
        {
            Vector3 world = position;
            if (parentTransform != null)
            {
                parentTransform.children.Remove(this);
            }
            parentTransform = newParent;
            if (newParent != null)
            {
                newParent.children.Add(this);
            }
            if (worldPositionStays)
            {
                position = world;
            }
        }

        public Transform FindChild(string childName)
        {
            return children.Find(c => c.gameObject.name == childName);
        }

        internal override void Copied()
        {
            children = new List<Transform>();
            parentTransform = null;
        }
    }

    public class RectTransform : Transform
    {
        public Vector2 offsetMax;
    }

    public class RectTransformUtility
    {
    }

    // The player loop: what the engine does each frame, and the hooks that the start drives.
    public static class Engine
    {
        internal class Routine
        {
            public MonoBehaviour owner;
            public string name;
            public IEnumerator body;
            public int frame;
            public float wakeAt;
            public bool stopped;
        }

        internal static List<Routine> routines = new List<Routine>();
        internal static List<GameObject> doomed = new List<GameObject>();
        internal static List<Action> nextFrame = new List<Action>();

        // One frame: Start where due, every Update, the coroutines, the destroys, then a scene load.
        public static void Frame()
        {
            Time.frameCount++;
            Time.time += Time.deltaTime;
            Presses.Step();
            Action[] due = nextFrame.ToArray();
            nextFrame.Clear();
            foreach (Action a in due)
            {
                a();
            }
            GameObject[] live = GameObject.scene.ToArray();
            foreach (string message in new[] { "Start", "Update" })
            {
                foreach (GameObject g in live)
                {
                    foreach (Component c in g.components.ToArray())
                    {
                        if (!c.enabled || !g.activeInHierarchy || (message == "Start") == c.started)
                        {
                            continue;
                        }
                        c.started = true;
                        Send(c, message);
                    }
                }
            }
            foreach (Routine r in routines.ToArray())
            {
                if (r.stopped || (Time.frameCount > r.frame && Time.time >= r.wakeAt))
                {
                    Step(r);
                }
            }
            foreach (GameObject g in doomed.ToArray())
            {
                g.Remove();
            }
            doomed.Clear();
            SceneManager.LoadPending();
        }

        public static void Run(int frames)
        {
            for (int i = 0; i < frames; i++)
            {
                Frame();
            }
        }

        internal static void Step(Routine r)
        {
            try
            {
                if (!r.stopped && r.body.MoveNext() && !r.stopped)
                {
                    // Any yielded value other than WaitForSeconds waits only one frame here, while
                    // Unity waits for a yielded nested coroutine to finish.
                    WaitForSeconds wait = r.body.Current as WaitForSeconds;
                    r.frame = Time.frameCount;
                    r.wakeAt = Time.time + (wait == null ? 0f : wait.seconds);
                    return;
                }
            }
            catch (Exception e)
            {
                Debug.LogException(e);
            }
            routines.Remove(r);
        }

        internal static void Wake(Component c)
        {
            if (c.enabled)
            {
                return;
            }
            c.enabled = true;
            if (!c.awoken)
            {
                c.awoken = true;
                Send(c, "Awake");
            }
            Send(c, "OnEnable");
        }

        internal static void Sleep(Component c)
        {
            if (!c.enabled)
            {
                return;
            }
            c.enabled = false;
            Send(c, "OnDisable");
            foreach (Routine r in routines.Where(r => r.owner == c))
            {
                r.stopped = true;
            }
        }

        // Finds a message method by name, public or private, in the type or its base classes.
        internal static MethodInfo Find(Type type, string name)
        {
            for (Type t = type; t != null; t = t.BaseType)
            {
                MethodInfo m = t.GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
                if (m != null)
                {
                    return m;
                }
            }
            return null;
        }

        // An exception in a message is logged and the frame goes on, as in the engine.
        internal static void Send(Component c, string name)
        {
            MethodInfo m = Find(c.GetType(), name);
            try
            {
                if (m != null)
                {
                    m.Invoke(c, null);
                }
            }
            catch (TargetInvocationException e)
            {
                Debug.LogException(e.InnerException);
            }
        }

        internal static void Reset()
        {
            foreach (GameObject g in GameObject.scene.Where(g => g.transform.parent == null).ToArray())
            {
                g.Remove();
            }
            routines.Clear();
            doomed.Clear();
        }
    }

    // Names pressed for the next frame only: the keys of Input and the virtual buttons.
    internal class Presses
    {
        static List<Presses> all = new List<Presses>();
        HashSet<string> now = new HashSet<string>();
        HashSet<string> next = new HashSet<string>();

        public Presses()
        {
            all.Add(this);
        }

        public void Press(string name)
        {
            next.Add(name);
        }

        public bool Has(string name)
        {
            return now.Contains(name);
        }

        public static void Step()
        {
            foreach (Presses p in all)
            {
                p.now = p.next;
                p.next = new HashSet<string>();
            }
        }
    }
}
