// Stand-in for the Unity engine: only what the game's scripts call, and the engine's own part
// (components, messages, Invoke and game time, PlayerPrefs in memory) that the example and the tests drive.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		/// <summary>
		/// Here this is only a null check, while Unity's operator also gives false for a destroyed
		/// object.
		/// </summary>
		public static implicit operator bool(Object o)
		{
			return !(o is null);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;
	}

	public class MonoBehaviour : Component
	{
		static float time;
		static List<KeyValuePair<float, Action>> due = new List<KeyValuePair<float, Action>>();

		public void Invoke(string methodName, float delay)
		{
			Later(delay, () => GameObject.Call(this, methodName));
		}

		public static void print(object message)
		{
			Debug.Log(message);
		}

		// What falls due once game time passes
		public static void Later(float delay, Action action)
		{
			due.Add(new KeyValuePair<float, Action>(time + delay, action));
		}

		// The engine's frames: lets that much game time pass and runs what fell due, in order
		public static void Pass(float seconds)
		{
			float end = time + seconds;
			KeyValuePair<float, Action> next;
			while ((next = due.Where(d => d.Key <= end).OrderBy(d => d.Key).FirstOrDefault()).Value != null)
			{
				due.Remove(next);
				time = next.Key;
				next.Value();
			}
			time = end;
		}
	}

	public class GameObject : Object
	{
		List<Component> components = new List<Component>();

		public bool activeSelf { get; private set; } = true;

		public GameObject(string name)
		{
			this.name = name;
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			// Here Awake runs at once even on an inactive GameObject, while Unity waits until the
			// object is activated.
			Call(component, "Awake");
			return component;
		}

		public void SetActive(bool value)
		{
			activeSelf = value;
		}

		public void SendMessage(string methodName)
		{
			bool received = false;
			foreach (Component component in components)
				received |= Call(component, methodName);
			if (!received)
				Debug.Log("SendMessage " + methodName + " has no receiver!");
		}

		internal static bool Call(object target, string methodName)
		{
			MethodInfo method = target.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method != null)
				method.Invoke(target, null);
			return method != null;
		}
	}

	public class Camera : Component
	{
		/// <summary>
		/// Here this is a settable field, while Unity's Camera.main is a read-only property that
		/// finds the camera tagged MainCamera.
		/// </summary>
		public static Camera main;
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}
	}

	public static class Random
	{
		static System.Random random = new System.Random();

		public static int Range(int min, int max)
		{
			return random.Next(min, max);
		}
	}

	public static class PlayerPrefs
	{
		static Dictionary<string, string> prefs = new Dictionary<string, string>();

		public static bool HasKey(string key)
		{
			return prefs.ContainsKey(key);
		}

		public static string GetString(string key, string defaultValue = "")
		{
			string value;
			return prefs.TryGetValue(key, out value) ? value : defaultValue;
		}

		public static int GetInt(string key, int defaultValue = 0)
		{
			int value;
			// Here ints are stored as strings, so GetString and GetInt read the same key, while
			// Unity keeps int and string prefs apart.
			return int.TryParse(GetString(key), out value) ? value : defaultValue;
		}

		public static void SetString(string key, string value)
		{
			prefs[key] = value;
		}

		public static void SetInt(string key, int value)
		{
			prefs[key] = value.ToString();
		}

		public static void DeleteAll()
		{
			prefs.Clear();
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
