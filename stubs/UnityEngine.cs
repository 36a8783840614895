// Stand-in for the Unity engine (UnityEngine and UnityEngine.UI), which is not rebuilt here: only
// the members that the scripts call, plus the objects and the frame loop (PlayerLoop) that the
// console start (Program.cs) needs to build the scene and drive it. Game time moves only by frames.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		public string name;
	}

	public class Component : Object
	{
		public GameObject gameObject;

		public Component GetComponent(Type type)
		{
			return gameObject.GetComponent(type);
		}

		public T GetComponent<T>() where T : Component
		{
			return (T)GetComponent(typeof(T));
		}
	}

	public class MonoBehaviour : Component
	{
		public void StartCoroutine(IEnumerator routine)
		{
			PlayerLoop.Step(routine);
		}

		public void StartCoroutine_Auto(IEnumerator routine)
		{
			StartCoroutine(routine);
		}

		// The engine calls a script's Awake, Start, Update and messages by name.
		internal void Send(string message, object[] args)
		{
			GetType().GetMethod(message)?.Invoke(this, args);
		}
	}

	public class WaitForSeconds
	{
		public float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	public class GameObject : Object
	{
		public GameObject parent;

		internal readonly List<Component> components = new List<Component>();

		private bool active = true;

		public GameObject(string name, GameObject parent = null)
		{
			this.name = name;
			this.parent = parent;
			PlayerLoop.objects.Add(this);
		}

		public bool activeSelf => active;

		public bool activeInHierarchy => active && (parent == null || parent.activeInHierarchy);

		public void SetActive(bool value)
		{
			active = value;
		}

		public Component GetComponent(Type type)
		{
			return components.FirstOrDefault(type.IsInstanceOfType);
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T { gameObject = this, name = name };
			components.Add(component);
			return component;
		}
	}

	/// <summary>
	/// The engine's frame loop: Awake then Start on every behaviour at load, then each frame the
	/// due coroutines resume and Update runs on the behaviours of active objects, in the order
	/// they were made.
	/// </summary>
	public static class PlayerLoop
	{
		public const long FrameMilliseconds = 100;

		internal static readonly List<GameObject> objects = new List<GameObject>();

		private static readonly List<(IEnumerator routine, long due)> waiting = new List<(IEnumerator, long)>();

		internal static long now;

		public static void Clear()
		{
			objects.Clear();
			waiting.Clear();
			now = 0;
		}

		public static void Load()
		{
			Send("Awake");
			Send("Start");
		}

		public static void Frame()
		{
			now += FrameMilliseconds;
			List<(IEnumerator routine, long due)> due = waiting.Where(w => w.due <= now).ToList();
			waiting.RemoveAll(w => w.due <= now);
			foreach ((IEnumerator routine, long _) in due) {
				Step(routine);
			}
			foreach (MonoBehaviour behaviour in Behaviours(true)) {
				behaviour.Send("Update", null);
			}
		}

		/// <summary>Sends a message such as OnApplicationPause to every behaviour.</summary>
		public static void Send(string message, params object[] args)
		{
			foreach (MonoBehaviour behaviour in Behaviours(false)) {
				behaviour.Send(message, args);
			}
		}

		internal static void Step(IEnumerator routine)
		{
			if (routine.MoveNext()) {
				waiting.Add((routine, now + (long)(((WaitForSeconds)routine.Current).seconds * 1000)));
			}
		}

		private static List<MonoBehaviour> Behaviours(bool activeOnly)
		{
			return objects.Where(o => !activeOnly || o.activeInHierarchy).SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}
	}

	/// <summary>The sound device: a sound is a line on the console and lasts one second of game time.</summary>
	public class AudioSource : Component
	{
		private long playingUntil;

		public bool isPlaying => PlayerLoop.now < playingUntil;

		public void Play()
		{
			Console.WriteLine("sound: " + name);
			playingUntil = PlayerLoop.now + 1000;
		}
	}

	/// <summary>Saved values in a plain text file, one key=value a line, read on each get and written on each set.</summary>
	public static class PlayerPrefs
	{
		private static string Path => Environment.GetEnvironmentVariable("PLAYERPREFS_FILE") ?? "PlayerPrefs.txt";

		private static Dictionary<string, string> Read()
		{
			Dictionary<string, string> prefs = new Dictionary<string, string>();
			if (File.Exists(Path)) {
				foreach (string line in File.ReadAllLines(Path)) {
					int split = line.IndexOf('=');
					prefs[line.Substring(0, split)] = line.Substring(split + 1);
				}
			}
			return prefs;
		}

		public static bool HasKey(string key)
		{
			return Read().ContainsKey(key);
		}

		public static string GetString(string key)
		{
			return Read().TryGetValue(key, out string value) ? value : "";
		}

		public static int GetInt(string key)
		{
			int.TryParse(GetString(key), out int value);
			return value;
		}

		public static void SetString(string key, string value)
		{
			Dictionary<string, string> prefs = Read();
			prefs[key] = value;
			File.WriteAllLines(Path, prefs.Select(p => p.Key + "=" + p.Value));
		}

		public static void SetInt(string key, int value)
		{
			SetString(key, value.ToString());
		}
	}
}

namespace UnityEngine.UI
{
	public class Text : Component
	{
		public string text = "";
	}
}
