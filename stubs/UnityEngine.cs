// Stand-in for the Unity engine, the host that loads src/PracticeLevels.cs and is not on these machines.
// It holds only the members that the script calls, and Scene, the host's part: the scene's objects,
// scaled time and the frame loop. Nothing is drawn, played, saved to disk or loaded: a click, an object
// shown or hidden, a scene or an address asked for is told on the console.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class AudioClip
	{
		public string name;
	}

	public class Component
	{
		public GameObject gameObject { get; internal set; }
	}

	public class AudioSource : Component
	{
		public void PlayOneShot(AudioClip clip)
		{
			Console.WriteLine("played " + clip.name);
		}
	}

	public class GameObject
	{
		public readonly string name;
		public bool activeSelf { get; private set; }
		readonly List<Component> components = new List<Component>();

		public GameObject(string name, bool active = true)
		{
			this.name = name;
			activeSelf = active;
			Scene.objects.Add(this);
		}

		public static GameObject Find(string name)
		{
			return Scene.objects.Find(o => o.name == name);
		}

		/// <summary>
		/// Tells only a change, so that what Update hides every frame is told once.
		/// </summary>
		public void SetActive(bool value)
		{
			if (value != activeSelf)
				Console.WriteLine(name + (value ? " shown" : " hidden"));
			activeSelf = value;
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T { gameObject = this };
			components.Add(component);
			return component;
		}

		public T GetComponent<T>() where T : Component
		{
			return components.OfType<T>().FirstOrDefault();
		}

		/// <summary>
		/// Calls the method of that name, private ones too, on each behaviour of this object that has it.
		/// </summary>
		public void SendMessage(string methodName)
		{
			foreach (MonoBehaviour behaviour in components.OfType<MonoBehaviour>())
				behaviour.Call(methodName);
		}
	}

	public class MonoBehaviour : Component
	{
		public static void print(object message)
		{
			Console.WriteLine(message);
		}

		public void StartCoroutine(string methodName)
		{
			Scene.Resume((IEnumerator)Call(methodName));
		}

		public void Invoke(string methodName, float time)
		{
			Scene.waiting.Add((Scene.time + time, Later(methodName)));
		}

		IEnumerator Later(string methodName)
		{
			Call(methodName);
			yield break;
		}

		internal object Call(string methodName)
		{
			MethodInfo method = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			return method?.Invoke(this, BindingFlags.DoNotWrapExceptions, null, null, null);
		}
	}

	public class WaitForSeconds
	{
		public readonly float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	public static class Time
	{
		public static float timeScale = 1;
	}

	/// <summary>
	/// Kept in memory for the run.
	/// </summary>
	public static class PlayerPrefs
	{
		static readonly Dictionary<string, int> ints = new Dictionary<string, int>();

		public static int GetInt(string key)
		{
			return ints.GetValueOrDefault(key);
		}

		public static void SetInt(string key, int value)
		{
			ints[key] = value;
		}
	}

	/// <summary>
	/// Opens no scene and no browser: tells, and keeps, what was asked for.
	/// </summary>
	public static class Application
	{
		public static string loadedLevelName, openedURL;

		public static void LoadLevel(string name)
		{
			Console.WriteLine("scene asked for: " + name);
			loadedLevelName = name;
		}

		public static void OpenURL(string url)
		{
			Console.WriteLine("address asked for: " + url);
			openedURL = url;
		}
	}

	/// <summary>
	/// The host's part, not Unity's: the loaded scene's objects, its scaled clock, what waits on it, and
	/// the frame loop.
	/// </summary>
	public static class Scene
	{
		public static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<(float due, IEnumerator routine)> waiting = new List<(float, IEnumerator)>();
		internal static float time;

		public static void Load()
		{
			objects.Clear();
			waiting.Clear();
			time = 0;
			Application.loadedLevelName = Application.openedURL = null;
		}

		/// <summary>
		/// Advances scaled time, calls Update on the shown objects, then goes on with each coroutine and
		/// Invoke whose seconds have passed.
		/// </summary>
		public static void Frame(float deltaTime)
		{
			time += deltaTime * Time.timeScale;
			foreach (GameObject o in objects.Where(o => o.activeSelf).ToList())
				o.SendMessage("Update");
			foreach (var entry in waiting.Where(w => w.due <= time).ToList())
			{
				waiting.Remove(entry);
				Resume(entry.routine);
			}
		}

		internal static void Resume(IEnumerator routine)
		{
			if (routine.MoveNext())
				waiting.Add((time + ((WaitForSeconds)routine.Current).seconds, routine));
		}
	}
}

namespace UnityEngine.UI
{
}
