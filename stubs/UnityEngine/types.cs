// A stand-in for the Unity engine: vectors, maths, the device (screen, input, location, network
// state, battery) and the components that the scripts in src/ use without behaviour of their own.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public struct Vector2
    {
        public float x;
        public float y;

        public Vector2(float x, float y)
        {
            this.x = x;
            this.y = y;
        }

        public static implicit operator Vector3(Vector2 v)
        {
            return new Vector3(v.x, v.y, 0);
        }
    }

    public struct Vector3
    {
        public float x;
        public float y;
        public float z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public static Vector3 up
        {
            get { return new Vector3(0, 1, 0); }
        }

        public static Vector3 operator +(Vector3 a, Vector3 b)
        {
            return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        }

        public static Vector3 operator *(Vector3 a, float d)
        {
            return new Vector3(a.x * d, a.y * d, a.z * d);
        }

        public override string ToString()
        {
            // This uses the default float formatting, such as "(1, 2.5, 0)"; Unity prints each
            // value with a fixed number of decimals.
            return "(" + x + ", " + y + ", " + z + ")";
        }
    }

    public struct Color
    {
        public float r;
        public float g;
        public float b;
        public float a;

        public Color(float r, float g, float b, float a)
        {
            this.r = r;
            this.g = g;
            this.b = b;
            this.a = a;
        }
    }

    public static class Mathf
    {
        public const float Deg2Rad = (float)(Math.PI / 180);

        // Halves round to even, as the engine's do.
        public static float Round(float f)
        {
            return (float)Math.Round(f);
        }

        public static int RoundToInt(float f)
        {
            return (int)Math.Round(f);
        }

        public static float Sin(float f)
        {
            return (float)Math.Sin(f);
        }

        public static float Cos(float f)
        {
            return (float)Math.Cos(f);
        }

        public static float Atan2(float y, float x)
        {
            return (float)Math.Atan2(y, x);
        }

        public static float Sqrt(float f)
        {
            return (float)Math.Sqrt(f);
        }
    }

    public static class Random
    {
        static System.Random source = new System.Random();

        // The upper bound is excluded.
        public static int Range(int min, int max)
        {
            return source.Next(min, max);
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            PlayerLoop.log(message == null ? "Null" : message.ToString());
        }
    }

    public enum ScreenOrientation
    {
        Portrait = 1,
        PortraitUpsideDown = 2,
        LandscapeLeft = 3,
        LandscapeRight = 4
    }

    public static class Screen
    {
        public static ScreenOrientation orientation = ScreenOrientation.LandscapeLeft;
    }

    public enum NetworkReachability
    {
        NotReachable,
        ReachableViaCarrierDataNetwork,
        ReachableViaLocalAreaNetwork
    }

    public static class Application
    {
        // The folder the host gives for the app's saved data.
        public static string persistentDataPath = ".";
        public static NetworkReachability internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
    }

    public static class SystemInfo
    {
        // Unknown, as on a desktop.
        public static float batteryLevel = -1;
    }

    public struct Touch
    {
        public Vector2 deltaPosition;
    }

    public struct LocationInfo
    {
        public float latitude;
        public float longitude;
        public double timestamp;
    }

    public class LocationService
    {
        // The last fix, set by the host.
        public LocationInfo lastData;
    }

    public static class Input
    {
        // The touches of this frame, set by the host.
        public static List<Touch> touches = new List<Touch>();
        public static LocationService location = new LocationService();

        public static int touchCount
        {
            get { return touches.Count; }
        }

        public static Touch GetTouch(int index)
        {
            return touches[index];
        }
    }

    public class Canvas : Behaviour
    {
        public Camera worldCamera;
    }

    public class CanvasGroup : Component
    {
        public float alpha = 1;
        public bool blocksRaycasts = true;
    }

    public class Camera : Behaviour
    {
    }

    public class LineRenderer : Component
    {
        public List<Vector3> positions = new List<Vector3>();

        public int positionCount
        {
            get { return positions.Count; }
            set
            {
                while (positions.Count < value)
                {
                    positions.Add(new Vector3());
                }
                positions.RemoveRange(value, positions.Count - value);
            }
        }

        public void SetPosition(int index, Vector3 position)
        {
            positions[index] = position;
        }
    }

    public class TextMesh : Component
    {
        public string text = "";
    }

    public class Material : Object
    {
        public Texture mainTexture;
    }
}
