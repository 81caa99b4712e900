// Stand-in for the Unity engine's object model (UnityEngine.Object, GameObject, Component,
// MonoBehaviour, Transform, WaitForSeconds) and its player loop. Unity is not rebuilt: this is a
// plain replacement, written from the scripts' calls, that lets them run outside the engine.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.Events;

namespace UnityEngine
{
    public class Object
    {
        public virtual string name { get; set; }

        /// <summary>Clones the object with its components and children under parent.</summary>
        public static GameObject Instantiate(GameObject original, Transform parent)
        {
            GameObject clone = original.Clone(parent);
            clone.name = original.name + "(Clone)";
            if (clone.activeInHierarchy) clone.Activate(true);
            return clone;
        }

        public static T FindObjectOfType<T>() where T : Object
        {
            return GameObject.all.Where(o => o.activeInHierarchy)
                .SelectMany(o => o.components).OfType<T>().FirstOrDefault();
        }
    }

    public class GameObject : Object
    {
        internal static readonly List<GameObject> all = new List<GameObject>();
        internal readonly List<Component> components = new List<Component>();
        bool active = true;
        public string tag = "Untagged";
        public Transform transform { get; }

        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform { gameObject = this };
            components.Add(transform);
            all.Add(this);
        }

        public bool activeSelf => active;

        public bool activeInHierarchy =>
            active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        /// <summary>Activation wakes and enables the behaviours below; deactivation stops their coroutines.</summary>
        public void SetActive(bool value)
        {
            bool was = activeInHierarchy;
            active = value;
            if (was != activeInHierarchy) Activate(value);
        }

        /// <summary>
        /// Unlike Unity, switching off sends no OnDisable here; it only drops the behaviours'
        /// coroutines.
        /// </summary>
        internal void Activate(bool on)
        {
            foreach (MonoBehaviour b in components.OfType<MonoBehaviour>().ToList())
            {
                if (on) b.Wake();
                else PlayerLoop.routines.RemoveAll(r => r.owner == b);
            }
            foreach (Transform child in transform.children.ToList())
                if (child.gameObject.active) child.gameObject.Activate(on);
        }

        /// <summary>As Unity's serializer does, a new component's UnityEvent fields are never null.</summary>
        public T AddComponent<T>() where T : Component, new()
        {
            T c = new T { gameObject = this };
            foreach (FieldInfo f in typeof(T).GetFields())
                if (typeof(UnityEvent).IsAssignableFrom(f.FieldType) && f.GetValue(c) == null)
                    f.SetValue(c, Activator.CreateInstance(f.FieldType));
            components.Add(c);
            if (activeInHierarchy && c is MonoBehaviour b) b.Wake();
            return c;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        public T[] GetComponents<T>() => components.OfType<T>().ToArray();

        /// <summary>Calls methodName on every component that has it; an IEnumerator result runs as a coroutine.</summary>
        public void SendMessage(string methodName, object value)
        {
            foreach (Component c in components.ToList())
            {
                MethodInfo m = c.GetType().GetMethod(methodName, PlayerLoop.Flags);
                // A component without the method is skipped silently here, whereas Unity's default
                // SendMessage logs an error when nothing receives it.
                if (m == null) continue;
                object result = PlayerLoop.Call(c, m, m.GetParameters().Length == 0 ? null : new[] { value });
                if (result is IEnumerator routine) ((MonoBehaviour)c).StartCoroutine(routine);
            }
        }

        internal GameObject Clone(Transform parent)
        {
            GameObject copy = new GameObject(name) { tag = tag, active = active };
            foreach (Component c in components.Where(c => !(c is Transform)))
                copy.components.Add(c.CopyTo(copy));
            copy.transform.localPosition = transform.localPosition;
            copy.transform.localRotation = transform.localRotation;
            copy.transform.localScale = transform.localScale;
            copy.transform.Attach(parent);
            foreach (Transform child in transform.children)
                child.gameObject.Clone(copy.transform);
            return copy;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;

        public override string name
        {
            get => gameObject.name;
            set => gameObject.name = value;
        }

        public T GetComponent<T>() => gameObject.GetComponent<T>();

        public T[] GetComponents<T>() => gameObject.GetComponents<T>();

        internal Component CopyTo(GameObject owner)
        {
            // MemberwiseClone copies fields as they are, so a reference to an object inside the
            // cloned tree still points at the original; Unity's Instantiate repoints such
            // references to the copy.
            Component c = (Component)MemberwiseClone();
            c.gameObject = owner;
            if (c is MonoBehaviour b) b.awoken = b.started = false;
            return c;
        }
    }

    public class MonoBehaviour : Component
    {
        internal bool awoken, started;

        internal void Wake()
        {
            if (!awoken)
            {
                awoken = true;
                PlayerLoop.Send(this, "Awake");
            }
            PlayerLoop.Send(this, "OnEnable");
        }

        public void Invoke(string methodName, float time) => InvokeRepeating(methodName, time, -1f);

        public void InvokeRepeating(string methodName, float time, float repeatRate)
        {
            PlayerLoop.invokes.Add(new PlayerLoop.Pending
            {
                owner = this, method = GetType().GetMethod(methodName, PlayerLoop.Flags),
                due = Time.time + time, repeat = repeatRate
            });
        }

        /// <summary>Runs the routine to its first yield now; the player loop resumes it.</summary>
        public void StartCoroutine(IEnumerator routine)
        {
            PlayerLoop.Routine r = new PlayerLoop.Routine { owner = this, body = routine };
            PlayerLoop.routines.Add(r);
            PlayerLoop.Step(r);
        }
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    /// <summary>World pose leaves scale out: the scripts' objects are not scaled.</summary>
    public class Transform : Component
    {
        Transform parentTransform;
        internal readonly List<Transform> children = new List<Transform>();
        public Vector3 localPosition;
        public Quaternion localRotation = Quaternion.identity;
        public Vector3 localScale = new Vector3(1f, 1f, 1f);

        /// <summary>Setting it keeps the world pose.</summary>
        public Transform parent
        {
            get => parentTransform;
            set
            {
                Vector3 p = position;
                Quaternion r = rotation;
                Attach(value);
                position = p;
                rotation = r;
            }
        }

        internal void Attach(Transform value)
        {
            parentTransform?.children.Remove(this);
            parentTransform = value;
            value?.children.Add(this);
        }

        public Vector3 position
        {
            get => parent == null ? localPosition : parent.position + parent.rotation * localPosition;
            set => localPosition = parent == null ? value : Quaternion.Inverse(parent.rotation) * (value - parent.position);
        }

        public Quaternion rotation
        {
            get => parent == null ? localRotation : parent.rotation * localRotation;
            set => localRotation = parent == null ? value : Quaternion.Inverse(parent.rotation) * value;
        }

        public int childCount => children.Count;

        public Transform GetChild(int index) => children[index];

        /// <summary>
        /// Only direct children are matched, by exact name; unlike Unity, a path with slashes finds
        /// nothing.
        /// </summary>
        public Transform Find(string n) => children.Find(c => c.name == n);
    }

    /// <summary>The host's one entry: RunFrame runs one frame of the given length in seconds.</summary>
    public static class PlayerLoop
    {
        internal const BindingFlags Flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

        internal class Pending
        {
            public MonoBehaviour owner;
            public MethodInfo method;
            public float due, repeat;
        }

        internal class Routine
        {
            public MonoBehaviour owner;
            public IEnumerator body;
            public float due;
            public int frame;
        }

        internal static readonly List<Pending> invokes = new List<Pending>();
        internal static readonly List<Routine> routines = new List<Routine>();
        static int frameCount;

        public static void RunFrame(float seconds)
        {
            frameCount++;
            Time.deltaTime = seconds * Time.timeScale;
            Time.time += Time.deltaTime;
            foreach (MonoBehaviour b in Active().Where(b => !b.started))
            {
                b.started = true;
                Send(b, "Start");
            }
            foreach (MonoBehaviour b in Active().Where(b => b.started)) Send(b, "Update");
            foreach (Pending p in invokes.Where(p => p.due <= Time.time).ToList())
            {
                if (p.repeat < 0f) invokes.Remove(p);
                else p.due = Time.time + p.repeat;
                Call(p.owner, p.method, null);
            }
            foreach (Routine r in routines.Where(r => r.frame != frameCount && r.due <= Time.time).ToList())
                if (routines.Contains(r)) Step(r);
            foreach (MonoBehaviour b in Active()) Send(b, "LateUpdate");
            GUI.labels.Clear();
            foreach (MonoBehaviour b in Active()) Send(b, "OnGUI");
        }

        /// <summary>Empties the world, as loading a scene does.</summary>
        internal static void Clear()
        {
            GameObject.all.Clear();
            invokes.Clear();
            routines.Clear();
        }

        static List<MonoBehaviour> Active() =>
            GameObject.all.Where(o => o.activeInHierarchy).SelectMany(o => o.components).OfType<MonoBehaviour>().ToList();

        internal static void Step(Routine r)
        {
            r.frame = frameCount;
            bool more;
            try
            {
                more = r.body.MoveNext();
            }
            catch (Exception e)
            {
                Debug.Log(e);
                more = false;
            }
            if (!more) routines.Remove(r);
            else r.due = Time.time + (r.body.Current is WaitForSeconds w ? w.seconds : 0f);
        }

        internal static void Send(MonoBehaviour b, string message)
        {
            MethodInfo m = b.GetType().GetMethod(message, Flags, Type.EmptyTypes);
            if (m != null) Call(b, m, null);
        }

        /// <summary>An exception thrown by a message is logged and the frame goes on.</summary>
        internal static object Call(object target, MethodInfo m, object[] args)
        {
            try
            {
                return m.Invoke(target, args);
            }
            catch (TargetInvocationException e)
            {
                Debug.Log(e.InnerException);
                return null;
            }
        }
    }
}
