// Stand-in for the Unity engine and its Android bridge, called members only: a Java call is printed, not made.
using System;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        public string name;
        public static void DontDestroyOnLoad(Object target) { }
    }

    public class MonoBehaviour : Object { }
    public class Sprite : Object { }
    public class TextAsset : Object { public string text; }

    public class GameObject : Object
    {
        public GameObject(string name) { this.name = name; }
        public T AddComponent<T>() where T : MonoBehaviour, new() => new T { name = name };
    }

    public static class Resources
    {
        // Reads the file of that name, any extension, under the program's Resources/ folder.
        public static Object Load(string path)
        {
            var full = Path.Combine(AppContext.BaseDirectory, "Resources", path);
            var dir = Path.GetDirectoryName(full);
            var file = Directory.Exists(dir) ? Directory.GetFiles(dir, Path.GetFileName(full) + ".*").FirstOrDefault() : null;
            if (file == null) return null;
            Object res = file.EndsWith(".txt") ? new TextAsset { text = File.ReadAllText(file) } : new Sprite();
            res.name = path;
            return res;
        }
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }

    public enum RuntimePlatform { LinuxPlayer, Android }

    public static class Application
    {
        public static RuntimePlatform platform;
    }

    /// <summary>
    /// A Java object, named by the path of calls that made it.
    /// </summary>
    public class AndroidJavaObject
    {
        private readonly string m_Path;
        public AndroidJavaObject(string path) { m_Path = path; }
        public override string ToString() => m_Path;

        public void Call(string method, params object[] args) => CallStatic<AndroidJavaObject>(method, args);

        public T CallStatic<T>(string method, params object[] args)
        {
            var call = $"{m_Path}.{method}({string.Join(", ", args)})";
            Debug.Log(call);
            return (T)(object)new AndroidJavaObject(call);
        }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) : base(className) { }
        public T GetStatic<T>(string field) => (T)(object)new AndroidJavaObject(ToString() + "." + field);
    }
}
