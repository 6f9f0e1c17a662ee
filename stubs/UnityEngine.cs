// Stand-in for the Unity engine, which can't be had here: only the members that the game's
// scripts call, and the engine's frame (EngineLoop.Frame), which the example runs in Unity's place.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name { get; set; }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public T GetComponent<T>() where T : Component
        {
            return gameObject.GetComponent<T>();
        }
    }

    public class MonoBehaviour : Component
    {
        internal static List<(MonoBehaviour, string, float)> sInvokes = new List<(MonoBehaviour, string, float)>();
        internal bool mStarted;

        public void Invoke(string _methodName, float _time)
        {
            sInvokes.Add((this, _methodName, Time.time + _time));
        }

        // Calls a message method such as Start or Update, private or not, as the engine does.
        internal void Send(string _methodName)
        {
            MethodInfo tMethod = GetType().GetMethod(_methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            tMethod?.Invoke(this, null);
        }
    }

    public class GameObject : Object
    {
        internal static List<GameObject> sAll = new List<GameObject>();
        internal List<Component> mComponents = new List<Component>();

        public GameObject(string _name)
        {
            name = _name;
            sAll.Add(this);
        }

        public bool activeSelf { get; private set; } = true;

        public void SetActive(bool _value)
        {
            activeSelf = _value;
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T tComponent = new T();
            tComponent.gameObject = this;
            mComponents.Add(tComponent);
            (tComponent as MonoBehaviour)?.Send("Awake");
            return tComponent;
        }

        public T GetComponent<T>() where T : Component
        {
            return mComponents.OfType<T>().FirstOrDefault();
        }
    }

    public static class EngineLoop
    {
        // One frame: each active behaviour's Start once, then Update, then the Invokes that are due.
        public static void Frame(float _deltaTime)
        {
            List<MonoBehaviour> tBehaviours = GameObject.sAll.Where(x => x.activeSelf).SelectMany(x => x.mComponents.OfType<MonoBehaviour>()).ToList();
            foreach (MonoBehaviour tBehaviour in tBehaviours.Where(x => !x.mStarted).ToList())
            {
                tBehaviour.mStarted = true;
                tBehaviour.Send("Start");
            }
            foreach (MonoBehaviour tBehaviour in tBehaviours)
                tBehaviour.Send("Update");
            foreach ((MonoBehaviour, string, float) tInvoke in MonoBehaviour.sInvokes.Where(x => x.Item3 <= Time.time).ToList())
            {
                MonoBehaviour.sInvokes.Remove(tInvoke);
                tInvoke.Item1.Send(tInvoke.Item2);
            }
            Time.time += _deltaTime;
        }
    }

    public static class Time
    {
        public static float time { get; internal set; }
    }

    public class Animator : Component
    {
        public List<string> triggers = new List<string>();

        public void SetTrigger(string _name)
        {
            triggers.Add(_name);
        }
    }

    public class AudioClip : Object
    {
    }

    public class AudioSource : Component
    {
        public List<AudioClip> played = new List<AudioClip>();

        public void PlayOneShot(AudioClip _clip)
        {
            played.Add(_clip);
        }
    }

    public class TextAsset : Object
    {
        public string text { get; internal set; }
    }

    public static class Resources
    {
        // A TextAsset is read from the Resources folder beside the program; with no sound files
        // here, an AudioClip is only named after its path.
        public static T Load<T>(string _path) where T : Object
        {
            if (typeof(T) == typeof(AudioClip))
                return new AudioClip { name = _path } as T;
            string tPath = Path.Combine(AppContext.BaseDirectory, "Resources", _path);
            string tFile = Directory.GetFiles(Path.GetDirectoryName(tPath), Path.GetFileName(tPath) + ".*").FirstOrDefault();
            return tFile == null ? null : new TextAsset { text = File.ReadAllText(tFile) } as T;
        }
    }
}
