// Stand-in for the Unity engine (the host that loads the SDK): only what the SDK calls,
// plus what Unity does to a MonoBehaviour (Awake on AddComponent, messages by name).
// AndroidJavaClass stands in for the app's Android Java side: each Java class's statics live in memory.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }
    }

    public enum RuntimePlatform
    {
        LinuxPlayer,
        Android
    }

    public static class Application
    {
        public static RuntimePlatform platform = RuntimePlatform.LinuxPlayer;

        public static bool isPlaying
        {
            // Always true here, unlike Unity, where it is false in the editor outside play mode.
            get { return true; }
        }
    }

    public static class SystemInfo
    {
        public static string deviceUniqueIdentifier
        {
            get { return Environment.MachineName; }
        }
    }

    public class Object
    {
        public virtual string name { get; set; }

        public static void DontDestroyOnLoad(Object target)
        {
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public override string name
        {
            get { return gameObject.name; }
            set { gameObject.name = value; }
        }
    }

    public class MonoBehaviour : Component
    {
    }

    public class GameObject : Object
    {
        private static readonly List<GameObject> gameObjects = new List<GameObject>();
        private readonly List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            lock (gameObjects)
            {
                gameObjects.Add(this);
            }
        }

        public static GameObject Find(string name)
        {
            lock (gameObjects)
            {
                return gameObjects.Find(g => g.name == name);
            }
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            component.gameObject = this;
            components.Add(component);
            // Sends Awake to every component on the object, so earlier ones get it again; Unity
            // calls Awake once, on the new component only.
            SendMessage("Awake");
            return component;
        }

        public void SendMessage(string methodName, object value = null)
        {
            foreach (Component component in components.ToArray())
            {
                MethodInfo method = component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                // A missing method is skipped silently, whereas Unity logs an error when a message
                // has no receiver.
                if (method != null)
                {
                    method.Invoke(component, method.GetParameters().Length == 0 ? null : new object[] { value });
                }
            }
        }
    }

    public class AndroidJavaClass : IDisposable
    {
        private static readonly Dictionary<string, Dictionary<string, object>> classes = new Dictionary<string, Dictionary<string, object>>();
        private readonly Dictionary<string, object> statics;

        public AndroidJavaClass(string className)
        {
            if (Application.platform != RuntimePlatform.Android)
            {
                throw new Exception("AndroidJavaClass " + className + ": Java is only on an Android player");
            }
            lock (classes)
            {
                if (!classes.TryGetValue(className, out statics))
                {
                    statics = new Dictionary<string, object>();
                    classes[className] = statics;
                }
            }
        }

        // No JNI reference to release here: the Java side's statics stay in memory.
        public void Dispose()
        {
        }

        public void SetStatic<T>(string fieldName, T value)
        {
            statics[fieldName] = value;
        }

        public T GetStatic<T>(string fieldName)
        {
            return (T)statics[fieldName];
        }

        public void CallStatic(string methodName, params object[] args)
        {
            // Only records the arguments under the method name for GetStatic; Unity calls the Java
            // static method.
            statics[methodName] = args;
        }
    }
}
