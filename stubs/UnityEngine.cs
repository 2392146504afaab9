// Stand-in for Unity's engine (UnityEngine): only the types and members the game's scripts call,
// plus the little that the player and the tests need to play the engine's part.
// No physics simulation and no rendering: the player sends the messages and the contacts.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        // Unity removes the object at the end of the frame, or after t seconds; here it goes at once.
        public static void Destroy(Object obj)
        {
            if (obj is Component bilesen)
                bilesen.gameObject.bilesenler.Remove(bilesen);
            else if (obj is GameObject nesne)
                GameObject.sahne.RemoveAll(n => n.AltindaMi(nesne));
        }

        public static void Destroy(Object obj, float t)
        {
            Destroy(obj);
        }
    }

    public class GameObject : Object
    {
        // The objects of the loaded scene, in creation order.
        public static List<GameObject> sahne = new List<GameObject>();
        internal List<Component> bilesenler = new List<Component>();
        static int eklenenBilesen;
        public string tag = "Untagged";
        public bool activeSelf { get; private set; } = true;
        public Transform transform { get; private set; }

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            sahne.Add(this);
        }

        public bool activeInHierarchy
        {
            get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        internal bool AltindaMi(GameObject ust)
        {
            return this == ust || (transform.parent != null && transform.parent.gameObject.AltindaMi(ust));
        }

        public GameObject gameObject { get { return this; } }
        public Renderer renderer { get { return GetComponent<Renderer>(); } }
        public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }
        public Collider collider { get { return GetComponent<Collider>(); } }
        public AudioSource audio { get { return GetComponent<AudioSource>(); } }
        public GUITexture guiTexture { get { return GetComponent<GUITexture>(); } }
        public GUIText guiText { get { return GetComponent<GUIText>(); } }

        /// <summary>
        /// Only the flag changes; Unity also sends OnEnable or OnDisable to the scripts, which this
        /// stub never does.
        /// </summary>
        public void SetActive(bool value)
        {
            activeSelf = value;
        }

        /// <summary>
        /// The whole name is compared, so a name containing '/' is not read as a path, whereas
        /// Unity's Find treats it as a hierarchy path.
        /// </summary>
        public static GameObject Find(string name)
        {
            return sahne.FirstOrDefault(n => n.name == name && n.activeInHierarchy);
        }

        public T AddComponent<T>() where T : Component, new()
        {
            // No message is sent here; Unity calls Awake on a script as it is added to an active
            // object, but in this stub Awake comes only from the player after the scene is built.
            T bilesen = new T();
            bilesen.gameObject = this;
            bilesen.sira = ++eklenenBilesen;
            bilesenler.Add(bilesen);
            return bilesen;
        }

        public T GetComponent<T>() where T : Component
        {
            return bilesenler.OfType<T>().FirstOrDefault();
        }

        public Component GetComponent(Type type)
        {
            return bilesenler.FirstOrDefault(type.IsInstanceOfType);
        }

        public T[] GetComponents<T>() where T : Component
        {
            return bilesenler.OfType<T>().ToArray();
        }

        public void SendMessage(string methodName, object value = null)
        {
            // A message that no script answers is dropped silently, whereas Unity's SendMessage by
            // default logs an error for a missing receiver.
            foreach (MonoBehaviour betik in GetComponents<MonoBehaviour>())
                betik.Cagir(methodName, value);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        // The order in which the components were added: the player sends its messages in that order.
        public int sira { get; internal set; }
        public Transform transform { get { return gameObject.transform; } }
        public Renderer renderer { get { return gameObject.renderer; } }
        public Rigidbody rigidbody { get { return gameObject.rigidbody; } }
        public Collider collider { get { return gameObject.collider; } }
        public AudioSource audio { get { return gameObject.audio; } }
        public GUITexture guiTexture { get { return gameObject.guiTexture; } }
        public GUIText guiText { get { return gameObject.guiText; } }

        public T GetComponent<T>() where T : Component
        {
            return gameObject.GetComponent<T>();
        }

        public Component GetComponent(Type type)
        {
            return gameObject.GetComponent(type);
        }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        // Runs the coroutine to its end at once: a yielded WWW has already finished.
        public void StartCoroutine(IEnumerator routine)
        {
            while (routine.MoveNext())
                if (routine.Current is IEnumerator ic)
                    StartCoroutine(ic);
        }

        // Sends a message the way Unity does: the method of that name, private ones too; one that
        // returns IEnumerator runs as a coroutine; an exception is printed and the run goes on.
        public void Cagir(string methodName, object value = null)
        {
            MethodInfo metot = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (metot == null)
                return;
            try
            {
                object sonuc = metot.Invoke(this, metot.GetParameters().Length == 1 ? new[] { value } : null);
                if (sonuc is IEnumerator rutin)
                    StartCoroutine(rutin);
            }
            catch (Exception hata)
            {
                if (hata is TargetInvocationException)
                    hata = hata.InnerException;
                Console.WriteLine(hata.GetType().Name + ": " + hata.Message);
            }
        }
    }

    public class HideInInspector : Attribute { }

    public class Transform : Component
    {
        public Vector3 position;
        public Transform parent;
        public Vector3 right { get; private set; } = new Vector3(1, 0, 0);
        public Vector3 up { get; private set; } = Vector3.up;
        public Vector3 forward { get; private set; } = new Vector3(0, 0, 1);

        // Turns about the object's own axes, in degrees: y, then x, then z, as Unity's Euler angles do.
        public void Rotate(float xAngle, float yAngle, float zAngle)
        {
            Dondur(up, yAngle);
            Dondur(right, xAngle);
            Dondur(forward, zAngle);
        }

        public void RotateAround(Vector3 point, Vector3 axis, float angle)
        {
            position = point + Vector3.Dondur(position - point, axis, angle);
            Dondur(axis, angle);
        }

        void Dondur(Vector3 eksen, float aci)
        {
            right = Vector3.Dondur(right, eksen, aci);
            up = Vector3.Dondur(up, eksen, aci);
            forward = Vector3.Dondur(forward, eksen, aci);
        }
    }

    public class Collider : Component { }

    public class Collision
    {
        public GameObject gameObject;
    }

    public class Rigidbody : Component
    {
        public Vector3 velocity;

        // Mass 1: a force applied for one physics step changes the velocity by force x step.
        public void AddForce(Vector3 force)
        {
            velocity = velocity + force * Time.fixedDeltaTime;
        }

        public void AddForceAtPosition(Vector3 force, Vector3 position)
        {
            // The position is ignored, so no torque results, unlike Unity, where a force applied
            // off the centre of mass also turns the body.
            AddForce(force);
        }
    }

    public class Material
    {
        public Texture mainTexture;
    }

    public class Renderer : Component
    {
        public Material material = new Material();
    }

    public class Texture : Object { }

    public class Texture2D : Texture
    {
        public byte[] bytes;

        internal Texture2D(byte[] bytes)
        {
            this.bytes = bytes;
        }
    }

    public class TextMesh : Component
    {
        public string text;
    }

    public class GUIText : Behaviour
    {
        public string text;
    }

    public class GUITexture : Behaviour
    {
        public Texture texture;
        public Rect pixelInset;

        // The point is in screen pixels counted from the bottom left.
        public bool HitTest(Vector3 screenPosition)
        {
            return pixelInset.Contains(screenPosition);
        }
    }

    public static class GUI
    {
        public static Color color = new Color(1, 1, 1, 1);

        // The renderer's stand-in: draws nothing.
        public static void DrawTexture(Rect position, Texture image) { }
    }

    public struct Color
    {
        public float r, g, b, a;

        public Color(float r, float g, float b, float a)
        {
            this.r = r; this.g = g; this.b = b; this.a = a;
        }
    }

    public struct Vector2
    {
        public float x, y;

        public Vector2(float x, float y)
        {
            this.x = x; this.y = y;
        }

        public static Vector2 zero { get { return new Vector2(0, 0); } }
        public float magnitude { get { return (float)Math.Sqrt(x * x + y * y); } }
        public Vector2 normalized { get { return magnitude > 0 ? this / magnitude : zero; } }

        public static float Distance(Vector2 a, Vector2 b) { return (a - b).magnitude; }
        public static Vector2 operator +(Vector2 a, Vector2 b) { return new Vector2(a.x + b.x, a.y + b.y); }
        public static Vector2 operator -(Vector2 a, Vector2 b) { return new Vector2(a.x - b.x, a.y - b.y); }
        public static Vector2 operator *(Vector2 a, float d) { return new Vector2(a.x * d, a.y * d); }
        public static Vector2 operator /(Vector2 a, float d) { return new Vector2(a.x / d, a.y / d); }
        public static implicit operator Vector3(Vector2 v) { return new Vector3(v.x, v.y, 0); }
        public static implicit operator Vector2(Vector3 v) { return new Vector2(v.x, v.y); }
        public override string ToString() { return string.Format("({0:F2}, {1:F2})", x, y); }
    }

    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z)
        {
            this.x = x; this.y = y; this.z = z;
        }

        public static Vector3 zero { get { return new Vector3(0, 0, 0); } }
        public static Vector3 up { get { return new Vector3(0, 1, 0); } }
        public float magnitude { get { return (float)Math.Sqrt(Dot(this, this)); } }
        /// <summary>
        /// Returns zero only for an exact zero length; Unity also returns zero for vectors too
        /// short to normalize.
        /// </summary>
        public Vector3 normalized { get { return magnitude > 0 ? this * (1 / magnitude) : zero; } }

        public static float Dot(Vector3 a, Vector3 b) { return a.x * b.x + a.y * b.y + a.z * b.z; }
        public static Vector3 Cross(Vector3 a, Vector3 b) { return new Vector3(a.y * b.z - a.z * b.y, a.z * b.x - a.x * b.z, a.x * b.y - a.y * b.x); }
        public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
        public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
        public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }
        public override string ToString() { return string.Format("({0:F2}, {1:F2}, {2:F2})", x, y, z); }

        // v turned by angle degrees about axis (Rodrigues' formula), the way Unity turns it.
        internal static Vector3 Dondur(Vector3 v, Vector3 axis, float angle)
        {
            Vector3 k = axis.normalized;
            double radyan = angle * Math.PI / 180;
            float cos = (float)Math.Cos(radyan), sin = (float)Math.Sin(radyan);
            return v * cos + Cross(k, v) * sin + k * (Dot(k, v) * (1 - cos));
        }
    }

    public struct Rect
    {
        public float x, y, width, height;

        public Rect(float x, float y, float width, float height)
        {
            this.x = x; this.y = y; this.width = width; this.height = height;
        }

        public bool Contains(Vector2 point)
        {
            return point.x >= x && point.x < x + width && point.y >= y && point.y < y + height;
        }
    }

    public enum KeyCode { None, Escape }

    public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

    public struct Touch
    {
        public Vector2 position;
        public TouchPhase phase;
        public int fingerId;
    }

    // The player sets these each frame.
    public static class Input
    {
        public static Touch[] touches = new Touch[0];
        public static Vector3 mousePosition;
        public static KeyCode basilanTus;

        public static bool GetKey(KeyCode key)
        {
            // True only on the one frame the player sets the key; Unity's GetKey stays true on
            // every frame the key is held.
            return key != KeyCode.None && key == basilanTus;
        }
    }

    public static class Screen
    {
        /// <summary>
        /// These are fixed values; Unity reports the real screen size.
        /// </summary>
        public static int width = 1280, height = 720;
    }

    public static class Time
    {
        /// <summary>
        /// These are fixed values: deltaTime ignores both timeScale and the real frame time, which
        /// both shape it in Unity.
        /// </summary>
        public static float deltaTime = 0.02f, fixedDeltaTime = 0.02f, timeScale = 1;
    }

    // Kept in memory; Save writes every key to a file in the working folder, which Oku reads back.
    public static class PlayerPrefs
    {
        public const string dosya = "PlayerPrefs.txt";
        public static Dictionary<string, string> anahtarlar = new Dictionary<string, string>();

        public static string GetString(string key)
        {
            return anahtarlar.TryGetValue(key, out string deger) ? deger : "";
        }

        public static void SetString(string key, string value)
        {
            anahtarlar[key] = value;
        }

        public static void Save()
        {
            File.WriteAllLines(dosya, anahtarlar.Select(a => a.Key + "=" + a.Value));
        }

        public static void Oku()
        {
            anahtarlar = File.Exists(dosya)
                ? File.ReadAllLines(dosya).Select(s => s.Split('=', 2)).ToDictionary(a => a[0], a => a[1])
                : new Dictionary<string, string>();
        }
    }

    public static class Application
    {
        // The level asked for, which the player loads at the end of the frame, and a Quit asked for.
        public static string istenenSahne;
        public static bool cikisIstendi;

        public static void LoadLevel(string name)
        {
            istenenSahne = name;
        }

        public static void Quit()
        {
            cikisIstendi = true;
        }

        // The browser's stand-in.
        public static void OpenURL(string url)
        {
            Console.WriteLine("OpenURL " + url);
        }
    }

    // Reads the placeholders under Resources/ beside the program; null when there is none, as in Unity.
    public static class Resources
    {
        public static T Load<T>(string path) where T : Object
        {
            // Every type but AudioClip is read as a Texture2D, so any other T throws
            // InvalidCastException, whereas Unity returns null on a type mismatch.
            return (T)Load(path, typeof(T));
        }

        public static Object Load(string path, Type systemTypeInstance)
        {
            string klasor = Path.Combine(AppContext.BaseDirectory, "Resources", Path.GetDirectoryName(path));
            string dosya = Directory.Exists(klasor) ? Directory.GetFiles(klasor, Path.GetFileName(path) + ".*").FirstOrDefault() : null;
            if (dosya == null)
                return null;
            Object varlik = systemTypeInstance == typeof(AudioClip) ? new AudioClip() : new Texture2D(File.ReadAllBytes(dosya));
            varlik.name = Path.GetFileName(path);
            return varlik;
        }
    }

    public class AudioClip : Object { }

    // The sound device's stand-in: prints what it plays.
    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public bool loop;
        public bool isPlaying;

        public void Play()
        {
            isPlaying = true;
            Console.WriteLine("Play " + clip?.name);
        }

        public void PlayOneShot(AudioClip clip)
        {
            Console.WriteLine("PlayOneShot " + clip?.name);
        }
    }

    public class Camera : Behaviour
    {
        public static Camera main
        {
            // Tags and enabled are ignored: the first active object with a Camera wins, whereas
            // Unity's Camera.main is the enabled camera tagged MainCamera.
            get { return GameObject.sahne.Where(n => n.activeInHierarchy).Select(n => n.GetComponent<Camera>()).FirstOrDefault(k => k != null); }
        }
    }

    // Downloads at once, for real: file:// from disk, http:// over the network.
    public class WWW
    {
        public Texture2D texture;

        public WWW(string url)
        {
            Uri adres = new Uri(url);
            texture = new Texture2D(adres.IsFile ? File.ReadAllBytes(adres.LocalPath) : new HttpClient().GetByteArrayAsync(adres).Result);
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }
    }

    public static class SystemInfo
    {
        /// <summary>
        /// Returns the machine name, unlike Unity, which gives an identifier for the device.
        /// </summary>
        public static string deviceUniqueIdentifier { get { return Environment.MachineName; } }
    }
}
