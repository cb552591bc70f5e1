// Stand-in for the Unity engine, which cannot be had here: the members that src/ calls, and the few
// that the host part in example/ needs, marked so. Nothing is drawn: OpenURL and LoadScene print what
// they were asked, and Resources.LoadAll reads the PNG skins in a Resources folder beside the program.
using System;
using System.Buffers.Binary;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public virtual string name { get; set; }
    }

    public class GameObject : Object
    {
        public Transform transform;
        List<Component> components = new List<Component>();
        // The loaded scene's objects.
        internal static List<GameObject> scene = new List<GameObject>();

        // Host part: the example makes the scene's objects.
        public GameObject(string name)
        {
            scene.Add(this);
            this.name = name;
            transform = AddComponent<Transform>();
        }

        // Host part.
        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        public T GetComponent<T>()
        {
            return components.OfType<T>().FirstOrDefault();
        }

        // Host part: calls the named method, private or not, on each component that has one, as
        // Unity calls Start and Update.
        public void SendMessage(string methodName)
        {
            foreach (var component in components)
            {
                component.GetType()
                    .GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                    ?.Invoke(component, null);
            }
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public override string name { get => gameObject.name; set => gameObject.name = value; }

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }
    }

    public class MonoBehaviour : Component
    {
        public static void print(object message)
        {
            Debug.Log(message);
        }
    }

    public class Transform : Component
    {
        public Vector3 eulerAngles;

        // Adds the turn to each angle, read back from 0 up to 360 as in Unity; src/ turns about one
        // axis only, where adding is exact.
        public void Rotate(float xAngle, float yAngle, float zAngle)
        {
            eulerAngles = new Vector3(Wrap(eulerAngles.x + xAngle), Wrap(eulerAngles.y + yAngle), Wrap(eulerAngles.z + zAngle));
        }

        static float Wrap(float angle)
        {
            return (angle % 360 + 360) % 360;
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
    }

    public static class Mathf
    {
        public static float Abs(float f)
        {
            return Math.Abs(f);
        }
    }

    public class Mesh : Object
    {
    }

    public class MeshFilter : Component
    {
        public Mesh mesh;
    }

    public class MeshRenderer : Component
    {
        public Material material = new Material();
    }

    public class Material : Object
    {
        public Texture mainTexture;
    }

    public class Texture : Object
    {
        public int height;
    }

    public class TextAsset : Object
    {
        public string text { get; }

        public TextAsset(string text)
        {
            this.text = text;
        }
    }

    public static class Resources
    {
        // Reads the PNG files in Resources/<path> beside the program, in name order, each a Texture
        // named after its file, with the height in its PNG header (the IHDR chunk, bytes 20 to 23).
        public static Object[] LoadAll(string path, Type systemTypeInstance)
        {
            return Directory.GetFiles(Path.Combine(AppContext.BaseDirectory, "Resources", path), "*.png")
                .OrderBy(file => file, StringComparer.Ordinal)
                .Select(file => new Texture
                {
                    name = Path.GetFileNameWithoutExtension(file),
                    height = BinaryPrimitives.ReadInt32BigEndian(File.ReadAllBytes(file).AsSpan(20, 4))
                })
                .ToArray<Object>();
        }
    }

    public enum RuntimePlatform
    {
        Android
    }

    public static class Application
    {
        // This is the Android build.
        public static RuntimePlatform platform => RuntimePlatform.Android;

        // There is no browser or store here: prints what it was asked to open.
        public static void OpenURL(string url)
        {
            Console.WriteLine("OpenURL " + url);
        }
    }

    public enum KeyCode
    {
        None,
        Escape
    }

    public static class Input
    {
        // Host part: the key that went down this frame.
        public static KeyCode keyDown;

        public static bool GetKeyDown(KeyCode key)
        {
            return key == keyDown;
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        // There is no scene loader here: destroys the loaded scene's objects, as Unity calls
        // OnDestroy on each, and prints the scene it was asked to load.
        public static void LoadScene(string sceneName)
        {
            foreach (var o in GameObject.scene)
            {
                o.SendMessage("OnDestroy");
            }
            GameObject.scene.Clear();
            Console.WriteLine("LoadScene " + sceneName);
        }
    }
}

namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text;
    }
}

namespace UnityEngine.EventSystems
{
    public class PointerEventData
    {
        public Vector2 delta;
    }

    public interface IPointerClickHandler
    {
        void OnPointerClick(PointerEventData eventData);
    }

    public interface IPointerDownHandler
    {
        void OnPointerDown(PointerEventData eventData);
    }

    public interface IBeginDragHandler
    {
        void OnBeginDrag(PointerEventData eventData);
    }

    public interface IDragHandler
    {
        void OnDrag(PointerEventData eventData);
    }
}
