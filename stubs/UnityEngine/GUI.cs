// Stand-in for the Unity engine: immediate-mode GUI and the value types. Nothing is rendered:
// what Box and Button draw in a frame is kept in GUI.drawn, and a Button answers the frame's click.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class GUIStyle
    {
        public static GUIStyle none = new GUIStyle();
        public string name = "";
    }

    public static class GUI
    {
        public static readonly List<string> drawn = new List<string>();
        static readonly Stack<Rect[]> gruplar = new Stack<Rect[]>();
        static Rect grup, kesim;

        internal static void Reset()
        {
            drawn.Clear();
            gruplar.Clear();
            grup = kesim = new Rect(0, 0, Screen.width, Screen.height);
        }

        // A group offsets what it holds and clips it to itself.
        public static void BeginGroup(Rect position, string text)
        {
            gruplar.Push(new[] { grup, kesim });
            grup = new Rect(grup.x + position.x, grup.y + position.y, position.width, position.height);
            kesim = Kes(kesim, grup);
        }

        public static void EndGroup()
        {
            Rect[] r = gruplar.Pop();
            grup = r[0];
            kesim = r[1];
        }

        public static void Box(Rect position, string text)
        {
            Ciz("Box", position, text);
        }

        public static void Box(Rect position, string text, GUIStyle style)
        {
            Ciz("Box", position, Ad(null, text, style));
        }

        public static void Box(Rect position, Texture image, GUIStyle style)
        {
            Ciz("Box", position, Ad(image, "", style));
        }

        public static bool Button(Rect position, string text, GUIStyle style)
        {
            return Tikla(Ciz("Button", position, Ad(null, text, style)));
        }

        public static bool Button(Rect position, Texture image, GUIStyle style)
        {
            return Tikla(Ciz("Button", position, Ad(image, "", style)));
        }

        static string Ad(Texture image, string text, GUIStyle style)
        {
            return image != null ? image.name : style != null && style.name != "" ? style.name : text;
        }

        static Rect Ciz(string tur, Rect position, string ad)
        {
            Rect r = Kes(kesim, new Rect(grup.x + position.x, grup.y + position.y, position.width, position.height));
            if (r.width > 0 && r.height > 0)
                drawn.Add(tur + " " + r + " " + ad);
            return r;
        }

        // The frame's click goes to the first button that holds it.
        static bool Tikla(Rect r)
        {
            if (Player.click == null || !r.Contains(Player.click.Value))
                return false;
            Player.click = null;
            return true;
        }

        static Rect Kes(Rect a, Rect b)
        {
            float x = Math.Max(a.x, b.x), y = Math.Max(a.y, b.y);
            return new Rect(x, y, Math.Min(a.xMax, b.xMax) - x, Math.Min(a.yMax, b.yMax) - y);
        }
    }

    public struct Rect
    {
        public float x, y, width, height;

        public Rect(float x, float y, float width, float height)
        {
            this.x = x;
            this.y = y;
            this.width = width;
            this.height = height;
        }

        public float xMax { get { return x + width; } }
        public float yMax { get { return y + height; } }

        public bool Contains(Vector2 point)
        {
            return point.x >= x && point.x < xMax && point.y >= y && point.y < yMax;
        }

        public override string ToString()
        {
            // Prints as "x,y wxh", for example "1160,20 100x100"; Unity's Rect prints labelled,
            // rounded fields.
            return x + "," + y + " " + width + "x" + height;
        }
    }

    public struct Vector2
    {
        public float x, y;

        public Vector2(float x, float y)
        {
            this.x = x;
            this.y = y;
        }
    }

    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public float magnitude { get { return (float)Math.Sqrt(x * x + y * y + z * z); } }

        public static Vector3 operator +(Vector3 a, Vector3 b)
        {
            return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        }

        public static Vector3 operator -(Vector3 a, Vector3 b)
        {
            return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        }

        public static Vector3 Lerp(Vector3 a, Vector3 b, float t)
        {
            t = Math.Max(0, Math.Min(1, t));
            return new Vector3(a.x + (b.x - a.x) * t, a.y + (b.y - a.y) * t, a.z + (b.z - a.z) * t);
        }

        public override string ToString()
        {
            // Prints full float digits, while Unity rounds each component.
            return "(" + x + ", " + y + ", " + z + ")";
        }
    }

    public struct Quaternion
    {
        public static readonly Quaternion identity = new Quaternion(0, 0, 0, 1);
        public float x, y, z, w;

        public Quaternion(float x, float y, float z, float w)
        {
            this.x = x;
            this.y = y;
            this.z = z;
            this.w = w;
        }

        // Normalised linear blend along the shorter arc.
        public static Quaternion Slerp(Quaternion a, Quaternion b, float t)
        {
            t = Math.Max(0, Math.Min(1, t));
            float s = a.x * b.x + a.y * b.y + a.z * b.z + a.w * b.w < 0 ? -t : t;
            Quaternion q = new Quaternion(a.x * (1 - t) + b.x * s, a.y * (1 - t) + b.y * s, a.z * (1 - t) + b.z * s, a.w * (1 - t) + b.w * s);
            float n = (float)Math.Sqrt(q.x * q.x + q.y * q.y + q.z * q.z + q.w * q.w);
            return new Quaternion(q.x / n, q.y / n, q.z / n, q.w / n);
        }

        public override string ToString()
        {
            return "(" + x + ", " + y + ", " + z + ", " + w + ")";
        }
    }

    public static class Mathf
    {
        public static float Abs(float f)
        {
            return Math.Abs(f);
        }
    }
}
