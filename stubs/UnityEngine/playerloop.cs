// A stand-in for the Unity engine: the player loop that the host drives one frame at a time.
// Awake when a component is created, Start once before its first Update, Update each frame on the
// live scene's enabled behaviours, then the coroutines; Destroy takes effect at the end of the
// frame. A script's exception is printed and the frame goes on.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public static class PlayerLoop
    {
        internal static List<GameObject> objects = new List<GameObject>();
        static List<Component> components = new List<Component>();
        static List<Object> doomed = new List<Object>();
        static List<(MonoBehaviour, IEnumerator, float)> waiting = new List<(MonoBehaviour, IEnumerator, float)>();

        // Where Debug.Log and a script's exceptions are printed.
        public static Action<string> log = Console.WriteLine;

        // Seconds of frame time since the start.
        public static float time;

        // The live components of type T, in creation order.
        public static List<T> all<T>()
        {
            return all(typeof(T)).ConvertAll(c => (T)(object)c);
        }

        public static List<Component> all(Type type)
        {
            return components.FindAll(c => type.IsInstanceOfType(c) && c.gameObject.live && !doomed.Contains(c));
        }

        // Runs one frame of the given length.
        public static void frame(float deltaTime)
        {
            Time.deltaTime = deltaTime;
            time += deltaTime;
            for (int i = 0; i < components.Count; i++)
            {
                if (components[i] is MonoBehaviour m && !m.started && runs(m))
                {
                    m.started = true;
                    call(m, "Start");
                }
            }
            foreach (Component c in components.ToArray())
            {
                if (c is MonoBehaviour m && m.started && runs(m))
                {
                    call(m, "Update");
                }
            }
            foreach (var w in waiting.ToArray())
            {
                if (w.Item3 <= time && waiting.Remove(w) && w.Item1.gameObject.live)
                {
                    step(w.Item1, w.Item2);
                }
            }
            foreach (Object o in doomed.ToArray())
            {
                if (o is GameObject g)
                {
                    g.destroyed = true;
                    g.transform.parent = null;
                }
                else
                {
                    var c = (Component)o;
                    c.gameObject.components.Remove(c);
                    components.Remove(c);
                }
            }
            doomed.Clear();
            objects.RemoveAll(g => g.destroyed);
            components.RemoveAll(c => gone(c.gameObject));
        }

        static bool gone(GameObject g)
        {
            for (Transform t = g.transform; t != null; t = t.parent)
            {
                if (t.gameObject.destroyed)
                {
                    return true;
                }
            }
            return false;
        }

        static bool runs(MonoBehaviour m)
        {
            return m.enabled && m.gameObject.live && !doomed.Contains(m) && !doomed.Contains(m.gameObject);
        }

        internal static void created(Component c)
        {
            components.Add(c);
            if (c.gameObject.live)
            {
                call(c, "Awake");
            }
        }

        internal static void destroy(Object o)
        {
            if (!doomed.Contains(o))
            {
                doomed.Add(o);
            }
        }

        internal static void start(MonoBehaviour m, IEnumerator routine)
        {
            step(m, routine);
        }

        internal static void stop(MonoBehaviour m, IEnumerator routine)
        {
            waiting.RemoveAll(w => w.Item2 == routine);
        }

        static void step(MonoBehaviour m, IEnumerator routine)
        {
            try
            {
                if (routine.MoveNext())
                {
                    float wait = routine.Current is WaitForSeconds s ? s.seconds : 0;
                    waiting.Add((m, routine, time + wait));
                }
            }
            catch (Exception e)
            {
                log(e.ToString());
            }
        }

        // Calls a script's method by name, also one declared private or in a base class; an
        // exception it throws is printed.
        public static void call(object target, string method)
        {
            for (Type t = target.GetType(); t != null; t = t.BaseType)
            {
                MethodInfo mi = t.GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
                if (mi != null)
                {
                    try
                    {
                        mi.Invoke(target, null);
                    }
                    catch (TargetInvocationException e)
                    {
                        log(e.InnerException.ToString());
                    }
                    return;
                }
            }
        }

        // Empties the scene, for a new launch in the same process.
        public static void reset()
        {
            objects.Clear();
            components.Clear();
            doomed.Clear();
            waiting.Clear();
            time = 0;
            Input.touches.Clear();
            Input.location = new LocationService();
            PlayerPrefs.reload();
        }
    }

    public class WaitForSeconds
    {
        internal float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    public static class Time
    {
        public static float deltaTime;
    }
}
