// A stand-in for the Unity engine: what src/, the start and the tests call, with a scene and a frame loop.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		/// <summary>
		/// Unlike Unity, which copies the object with its components, this stub only makes a new
		/// empty GameObject named with (Clone) added.
		/// </summary>
		public static Object Instantiate(Object original) => new GameObject(original.name + "(Clone)");
	}

	public class GameObject : Object
	{
		internal static List<GameObject> scene = new();
		internal List<Component> components = new();
		public bool activeSelf { get; private set; } = true;
		public bool batched;

		public GameObject(string name)
		{
			this.name = name;
			scene.Add(this);
		}

		public static GameObject Find(string name) => scene.Find(g => g.activeSelf && g.name == name);

		public void SetActive(bool value) => activeSelf = value;

		public T AddComponent<T>() where T : Component, new()
		{
			var c = new T { gameObject = this, name = name };
			components.Add(c);
			return c;
		}

		public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
	}

	public class Component : Object
	{
		public GameObject gameObject;

		public T GetComponent<T>() => gameObject.GetComponent<T>();
	}

	public class Behaviour : Component { public bool enabled = true; }

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		internal void Call(string methodName) =>
			GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(this, null);

		public void StartCoroutine(IEnumerator routine)
		{
			if (routine.MoveNext())
				Engine.At(((WaitForSeconds)routine.Current).seconds, () => StartCoroutine(routine));
		}

		public void InvokeRepeating(string methodName, float time, float repeatRate)
		{
			Action call = null;
			call = () => { Call(methodName); Engine.At(repeatRate, call); };
			Engine.At(time, call);
		}
	}

	public static class Engine
	{
		static List<(float time, Action action)> due = new();

		internal static void At(float delay, Action action) => due.Add((Time.time + delay, action));

		// Starts what has not started, then runs what falls due in time order.
		public static void Run(float seconds)
		{
			foreach (var b in GameObject.scene.Where(g => g.activeSelf).SelectMany(g => g.components)
				.OfType<MonoBehaviour>().Where(b => b.enabled && !b.started).ToList())
			{
				b.started = true;
				b.Call("Start");
			}
			float end = Time.time + seconds * Time.timeScale;
			while (due.Any(d => d.time <= end))
			{
				var next = due.MinBy(d => d.time);
				due.Remove(next);
				Time.time = next.time;
				next.action();
			}
			Time.time = end;
		}
	}

	public class Transform : Component { }

	public class Sprite : Object { }

	public class ParticleSystem : Component
	{
		public bool isPlaying { get; private set; }

		public void Play(bool withChildren) => isPlaying = true;

		public void Stop(bool withChildren) => isPlaying = false;
	}

	public class WaitForSeconds
	{
		public float seconds;

		public WaitForSeconds(float seconds) => this.seconds = seconds;
	}

	public static class Time
	{
		public static float time, timeScale = 1;
	}

	public static class PlayerPrefs
	{
		static Dictionary<string, int> ints = new();

		public static void SetInt(string key, int value) => ints[key] = value;

		public static int GetInt(string key) => ints.GetValueOrDefault(key);
	}

	public static class Debug
	{
		public static void Log(object message) => Console.WriteLine(message);
	}

	public static class Application
	{
		public static string loadedLevelName;

		/// <summary>
		/// Here loading only records the name and keeps all objects; Unity would load that scene
		/// and destroy the current scene's objects.
		/// </summary>
		public static void LoadLevel(string name) => loadedLevelName = name;
	}

	public static class Random
	{
		static System.Random random = new();

		public static int Range(int min, int max) => random.Next(min, max);
	}

	public static class StaticBatchingUtility
	{
		public static void Combine(GameObject staticBatchRoot) => staticBatchRoot.batched = true;
	}
}

namespace UnityEngine.UI
{
	public class Text : MonoBehaviour { public string text; }

	public class Image : MonoBehaviour { public Sprite sprite; }

	public class Button : MonoBehaviour { }
}
