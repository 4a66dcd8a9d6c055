// Stand-in for the Unity engine: the scene objects and components that the game's scripts use.
// No physics, rendering or sound: the host sets what those would report (rpm, velocity, slip).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name = "";

        /// <summary>
        /// Only null counts as false here; Unity also gives false for a destroyed object.
        /// </summary>
        public static implicit operator bool(Object o)
        {
            return o != null;
        }

        // Copies a prefab with its children and components; references inside it point to the copies.
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            Dictionary<Object, Object> kopyalar = new Dictionary<Object, Object>();
            Kopyala(((GameObject)original).transform, kopyalar);
            foreach (Object o in kopyalar.Values)
            {
                Bagla(o, kopyalar);
                if (o is GameObject)
                    Player.objects.Add((GameObject)o);
            }
            GameObject g = (GameObject)kopyalar[original];
            g.name += "(Clone)";
            g.transform.position = position;
            g.transform.rotation = rotation;
            return g;
        }

        static void Kopyala(Transform t, Dictionary<Object, Object> kopyalar)
        {
            kopyalar[t.gameObject] = (Object)t.gameObject.MemberwiseClone();
            foreach (Component c in t.gameObject.components)
            {
                Component k = (Component)c.MemberwiseClone();
                k.awoken = k.started = false;
                kopyalar[c] = k;
            }
            foreach (Transform child in t.children)
                Kopyala(child, kopyalar);
        }

        static void Bagla(Object o, Dictionary<Object, Object> kopyalar)
        {
            for (Type t = o.GetType(); t != typeof(Object); t = t.BaseType)
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    object v = f.GetValue(o);
                    if (v is Object && kopyalar.ContainsKey((Object)v))
                        f.SetValue(o, kopyalar[(Object)v]);
                    else if (v is IList)
                    {
                        IList liste = v is Array ? (IList)((Array)v).Clone() : (IList)Activator.CreateInstance(v.GetType(), v);
                        for (int i = 0; i < liste.Count; i++)
                            if (liste[i] is Object && kopyalar.ContainsKey((Object)liste[i]))
                                liste[i] = kopyalar[(Object)liste[i]];
                        f.SetValue(o, liste);
                    }
                }
        }
    }

    public class GameObject : Object
    {
        public string tag = "Untagged";
        public bool activeSelf = true;
        public List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            AddComponent<Transform>();
            Player.objects.Add(this);
        }

        public Transform transform { get { return (Transform)components[0]; } }
        public GameObject gameObject { get { return this; } }
        public GUITexture guiTexture { get { return GetComponent<GUITexture>(); } }

        public bool activeInHierarchy
        {
            get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        public void SetActive(bool value)
        {
            activeSelf = value;
        }

        public T AddComponent<T>() where T : Component, new()
        {
            // Awake waits for the next frame's Awake phase here; Unity calls it inside
            // AddComponent.
            T c = new T();
            c.gameObject = this;
            components.Add(c);
            return c;
        }

        public T GetComponent<T>() where T : Component
        {
            return components.OfType<T>().FirstOrDefault();
        }

        // Calls the method on every enabled behaviour of this object; none logs an error, as in Unity.
        public void SendMessage(string methodName, object value = null)
        {
            if (!Player.Send(this, methodName, value))
                Console.WriteLine("SendMessage " + methodName + " has no receiver on " + name);
        }

        public static GameObject Find(string name)
        {
            return Player.objects.FirstOrDefault(g => g.name == name && g.activeInHierarchy);
        }

        public static GameObject FindWithTag(string tag)
        {
            // A tag that no active object carries gives null here; Unity throws when the tag is
            // not defined in the project.
            return Player.objects.FirstOrDefault(g => g.tag == tag && g.activeInHierarchy);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject;
        internal bool awoken, started;

        public Transform transform { get { return gameObject.transform; } }
        public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }
        public AudioSource audio { get { return GetComponent<AudioSource>(); } }
        public GUITexture guiTexture { get { return GetComponent<GUITexture>(); } }

        public T GetComponent<T>() where T : Component
        {
            return gameObject.GetComponent<T>();
        }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        // Runs the routine up to its first yield now, then a step each frame.
        public void StartCoroutine(IEnumerator routine)
        {
            // Whatever the routine yields is ignored here: every later frame advances it one step,
            // where Unity waits on a yielded WaitForSeconds.
            if (routine.MoveNext())
                Player.coroutines.Add(routine);
        }
    }

    public class Transform : Component
    {
        public Vector3 localPosition;
        public Quaternion rotation = Quaternion.identity;
        public Vector3 localScale = new Vector3(1, 1, 1);
        internal List<Transform> children = new List<Transform>();
        Transform ust;

        public Transform parent
        {
            get { return ust; }
            set
            {
                if (ust != null)
                    ust.children.Remove(this);
                ust = value;
                if (value != null)
                    value.children.Add(this);
            }
        }

        /// <summary>
        /// Adds parent offsets only; Unity also applies the parents' rotation and scale.
        /// </summary>
        public Vector3 position
        {
            get { return parent == null ? localPosition : parent.position + localPosition; }
            set { localPosition = parent == null ? value : value - parent.position; }
        }
    }

    public class Rigidbody : Component
    {
        public Vector3 velocity;
        public Vector3 centerOfMass;
        public float drag;
    }

    public class Collider : Component
    {
    }

    public struct WheelHit
    {
        public float sidewaysSlip;
    }

    public class WheelCollider : Collider
    {
        public float rpm;
        public float brakeTorque;
        public float motorTorque;
        public float steerAngle;
        public WheelHit groundHit;

        public bool GetGroundHit(out WheelHit hit)
        {
            // Always reports ground contact; Unity returns false when the wheel is off the ground.
            hit = groundHit;
            return true;
        }
    }

    public class Collision
    {
        public GameObject gameObject;
    }

    public class AudioClip : Object
    {
    }

    public class AudioSource : Behaviour
    {
        public float pitch = 1;
        public bool isPlaying;

        public void Play()
        {
            // Stays true until Stop here, while in Unity it turns false when the clip ends.
            isPlaying = true;
        }

        // No sound here.
        public void PlayOneShot(AudioClip clip)
        {
        }

        public void Stop()
        {
            isPlaying = false;
        }
    }

    public class Light : Behaviour
    {
    }

    public class Texture : Object
    {
        public int width;
        public int height;
    }

    public class Texture2D : Texture
    {
        public Texture2D(int width, int height)
        {
            this.width = width;
            this.height = height;
        }
    }

    // Its screen rectangle, bottom-left origin as touches, is its position in viewport units plus pixelInset.
    public class GUITexture : Behaviour
    {
        public Texture texture;
        public Rect pixelInset;

        public Rect GetScreenRect()
        {
            return new Rect(transform.position.x * Screen.width + pixelInset.x, transform.position.y * Screen.height + pixelInset.y, pixelInset.width, pixelInset.height);
        }

        public bool HitTest(Vector2 screenPosition)
        {
            return GetScreenRect().Contains(screenPosition);
        }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class AddComponentMenu : Attribute
    {
        public AddComponentMenu(string menuName)
        {
        }
    }
}
