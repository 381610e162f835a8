// A stand-in for the Unity engine: objects, components and the hierarchy, as the scripts in src/
// use them. Instantiate copies a whole hierarchy and Destroy takes effect at the end of the frame.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        public static T Instantiate<T>(T original) where T : Object
        {
            return Instantiate(original, null);
        }

        public static T Instantiate<T>(T original, Transform parent) where T : Object
        {
            GameObject root = original is Component c ? c.gameObject : (GameObject)(Object)original;
            var map = new Dictionary<Object, Object>();
            GameObject copy = clone.tree(root, parent, map);
            copy.name = root.name + "(Clone)";
            clone.fields(map);
            foreach (var pair in map)
            {
                if (pair.Value is Component made)
                {
                    PlayerLoop.created(made);
                }
            }
            return (T)map[original];
        }

        /// <summary>
        /// Both null checks are plain reference tests, since this stub does not override the
        /// equality operators; unlike Unity, where a destroyed object compares equal to null, a
        /// destroyed object here stays non-null.
        /// </summary>
        public static void Destroy(Object obj)
        {
            if (obj != null)
            {
                PlayerLoop.destroy(obj);
            }
        }
    }

    public class GameObject : Object
    {
        public string tag = "Untagged";
        // A prefab is kept out of the running scene: its scripts get no Start or Update.
        public bool prefab;
        internal bool destroyed;
        internal List<Component> components = new List<Component>();
        public RectTransform transform;

        public GameObject(string name)
        {
            this.name = name;
            // Every object gets a RectTransform here, and the transform field is typed as one; in
            // Unity a plain GameObject gets a Transform.
            transform = new RectTransform();
            transform.gameObject = this;
            components.Add(transform);
            PlayerLoop.objects.Add(this);
        }

        public GameObject(string name, Transform parent) : this(name)
        {
            transform.parent = parent;
        }

        // True while the object is in the running scene.
        public bool live
        {
            get
            {
                for (Transform t = transform; t != null; t = t.parent)
                {
                    if (t.gameObject.prefab || t.gameObject.destroyed)
                    {
                        return false;
                    }
                }
                return true;
            }
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T c = new T();
            c.gameObject = this;
            components.Add(c);
            PlayerLoop.created(c);
            return c;
        }

        public T GetComponent<T>()
        {
            foreach (Component c in components)
            {
                if (c is T t)
                {
                    return t;
                }
            }
            return default(T);
        }

        public T GetComponentInChildren<T>()
        {
            T found = GetComponent<T>();
            if (found != null)
            {
                return found;
            }
            foreach (Transform child in transform.children)
            {
                found = child.gameObject.GetComponentInChildren<T>();
                if (found != null)
                {
                    return found;
                }
            }
            return default(T);
        }

        public T GetComponentInParent<T>()
        {
            for (Transform t = transform; t != null; t = t.parent)
            {
                T found = t.gameObject.GetComponent<T>();
                if (found != null)
                {
                    return found;
                }
            }
            return default(T);
        }

        /// <summary>
        /// A tag that no object uses gives null in this stub, unlike Unity, which throws for a tag
        /// that is not defined.
        /// </summary>
        public static GameObject FindWithTag(string tag)
        {
            foreach (GameObject g in PlayerLoop.objects)
            {
                if (g.tag == tag && g.live)
                {
                    return g;
                }
            }
            return null;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject;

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

        public T GetComponentInParent<T>()
        {
            return gameObject.GetComponentInParent<T>();
        }
    }

    public class Behaviour : Component
    {
        /// <summary>
        /// This is a plain field, so turning it on or off calls no OnEnable or OnDisable, as
        /// Unity's property does.
        /// </summary>
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;

        // Runs the routine up to its first yield at once, as the engine does.
        public IEnumerator StartCoroutine(IEnumerator routine)
        {
            // This returns the routine itself; Unity's StartCoroutine returns a Coroutine handle.
            PlayerLoop.start(this, routine);
            return routine;
        }

        public void StopCoroutine(IEnumerator routine)
        {
            PlayerLoop.stop(this, routine);
        }
    }

    public class Transform : Component
    {
        internal Transform parentfield;
        internal List<Transform> children = new List<Transform>();
        /// <summary>
        /// The position is one plain field with no local or world split, so setting the parent
        /// moves nothing; in Unity position is in world space and follows the parents.
        /// </summary>
        public Vector3 position;
        public Vector3 eulerAngles;

        public Transform parent
        {
            get { return parentfield; }
            set
            {
                if (parentfield != null)
                {
                    parentfield.children.Remove(this);
                }
                parentfield = value;
                if (value != null)
                {
                    value.children.Add(this);
                }
            }
        }

        public int childCount
        {
            get { return children.Count; }
        }

        /// <summary>
        /// This matches direct children by name only; Unity's Find also takes a slash-separated
        /// path.
        /// </summary>
        public Transform Find(string name)
        {
            foreach (Transform child in children)
            {
                if (child.gameObject.name == name)
                {
                    return child;
                }
            }
            return null;
        }

        public void SetAsFirstSibling()
        {
            if (parentfield != null)
            {
                parentfield.children.Remove(this);
                parentfield.children.Insert(0, this);
            }
        }

        public void SetAsLastSibling()
        {
            if (parentfield != null)
            {
                parentfield.children.Remove(this);
                parentfield.children.Add(this);
            }
        }

        public void Rotate(Vector3 angles)
        {
            // The angles are just added together, unlike Unity, which composes the rotation as a
            // quaternion in local space.
            eulerAngles = eulerAngles + angles;
        }
    }

    public class RectTransform : Transform
    {
        public Vector2 sizeDelta;
        public Vector2 anchoredPosition;
    }

    // Copies a hierarchy for Instantiate. Each component is constructed anew, so its field
    // initializers run; engine objects, lists and events are copied from the original, pointed at
    // the copy where they lead into the original's hierarchy. The engine's own components copy
    // every field.
    static class clone
    {
        internal static GameObject tree(GameObject original, Transform parent, Dictionary<Object, Object> map)
        {
            var copy = new GameObject(original.name, parent);
            copy.tag = original.tag;
            map[original] = copy;
            map[original.transform] = copy.transform;
            foreach (Component c in original.components)
            {
                if (c is Transform)
                {
                    continue;
                }
                var made = (Component)Activator.CreateInstance(c.GetType());
                made.gameObject = copy;
                copy.components.Add(made);
                map[c] = made;
            }
            foreach (Transform child in original.transform.children)
            {
                tree(child.gameObject, copy.transform, map);
            }
            return copy;
        }

        internal static void fields(Dictionary<Object, Object> map)
        {
            foreach (var pair in map)
            {
                if (!(pair.Key is Component))
                {
                    continue;
                }
                for (Type t = pair.Key.GetType(); t != typeof(Object); t = t.BaseType)
                {
                    bool engine = t.Assembly == typeof(Object).Assembly;
                    foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    {
                        if (f.Name == "gameObject" || f.Name == "parentfield" || f.Name == "children" || f.Name == "started")
                        {
                            continue;
                        }
                        object v = f.GetValue(pair.Key);
                        // In user scripts, plain values such as numbers and strings are not
                        // copied; the copy keeps its field initializer values. Unity copies every
                        // serialized field.
                        if (v is Object || v is IList || v is UnityEvent)
                        {
                            f.SetValue(pair.Value, copied(v, map));
                        }
                        else if (engine)
                        {
                            f.SetValue(pair.Value, v);
                        }
                    }
                }
            }
        }

        static object copied(object v, Dictionary<Object, Object> map)
        {
            if (v is Object o)
            {
                return map.TryGetValue(o, out Object to) ? to : o;
            }
            if (v is UnityEvent e)
            {
                var made = new UnityEvent();
                foreach (var call in e.calls)
                {
                    made.calls.Add(((Object)copied(call.Item1, map), call.Item2));
                }
                return made;
            }
            if (v is Array a)
            {
                var arr = (Array)a.Clone();
                for (int i = 0; i < arr.Length; i++)
                {
                    arr.SetValue(copied(arr.GetValue(i), map), i);
                }
                return arr;
            }
            if (v is IList list)
            {
                var made = (IList)Activator.CreateInstance(v.GetType());
                foreach (object item in list)
                {
                    made.Add(item is Object ? copied(item, map) : item);
                }
                return made;
            }
            return v;
        }
    }

    // A button's or a control's listeners: each is a public method of a component, called by name.
    public class UnityEvent
    {
        public List<(Object, string)> calls = new List<(Object, string)>();

        /// <summary>
        /// Listeners here are a target and a method name; Unity's AddListener takes a delegate.
        /// </summary>
        public void AddListener(Object target, string method)
        {
            calls.Add((target, method));
        }

        public void Invoke()
        {
            foreach (var call in calls)
            {
                PlayerLoop.call(call.Item1, call.Item2);
            }
        }
    }
}
