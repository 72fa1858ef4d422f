// A plain stand-in for the Unity engine, not a rebuild: only what ReplayMenu calls, and the
// engine's side that a driver needs to run frames (Engine).
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        public static List<MonoBehaviour> Live = new List<MonoBehaviour>();
        public static List<string> Drawn = new List<string>();
        public static string KeyUp, Click, Typed;

        // Calls Update, then OnGUI, as the engine does, then spends the frame's input.
        public static void Frame()
        {
            Engine.Drawn.Clear();
            foreach (string name in new[] { "Update", "OnGUI" })
            {
                foreach (MonoBehaviour component in Engine.Live.ToArray())
                {
                    component.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke(component, null);
                }
            }
            Engine.KeyUp = Engine.Click = Engine.Typed = null;
        }
    }

    public class Object
    {
        public static T FindObjectOfType<T>() where T : Object
        {
            return Engine.Live.Find(component => component is T) as T;
        }

        // Only one scene here, so no load to keep the object from.
        public static void DontDestroyOnLoad(Object target)
        {
        }
    }

    public class MonoBehaviour : Object
    {
    }

    public class GameObject : Object
    {
        public T AddComponent<T>() where T : MonoBehaviour, new()
        {
            T component = new T();
            Engine.Live.Add(component);
            return component;
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }
    }

    public enum KeyCode
    {
        M
    }

    public static class Input
    {
        public static bool GetKeyUp(KeyCode key)
        {
            return key.ToString() == Engine.KeyUp;
        }
    }

    public static class Cursor
    {
        public static bool visible;
    }

    public struct Rect
    {
        public Rect(float x, float y, float width, float height)
        {
        }
    }

    public static class GUI
    {
        public static bool Button(Rect position, string text)
        {
            Engine.Drawn.Add("[" + text + "]");
            return text == Engine.Click;
        }

        public static string TextField(Rect position, string text)
        {
            text += Engine.Typed;
            Engine.Drawn.Add("<" + text + ">");
            return text;
        }
    }
}
