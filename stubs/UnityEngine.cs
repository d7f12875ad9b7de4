// Stand-in for the Unity engine: only what the scripts in src/ call, plus the frame loop and
// scene hand-over (Engine) that a host program drives. Nothing renders, plays sound or reads a
// device here: sounds, loads and addresses are written to the engine log (standard error).
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	/// <summary>
	/// The engine's player loop, driven by a host: the build's scene list, the host's scene
	/// builder, and one frame at a time.
	/// </summary>
	public static class Engine
	{
		const BindingFlags Flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
		public static string[] Scenes = new string[0];
		public static Action<string> BuildScene;
		public static string SceneName;
		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
		static readonly HashSet<MonoBehaviour> awoken = new HashSet<MonoBehaviour>(), started = new HashSet<MonoBehaviour>();
		static readonly List<(IEnumerator routine, double wake)> coroutines = new List<(IEnumerator, double)>();
		static double time;
		static string pending;
		static KeyCode? held;

		/// <summary>The scene's objects all go, statics stay, and the host builds the scene.</summary>
		public static void LoadScene(string name)
		{
			objects.Clear();
			behaviours.Clear();
			awoken.Clear();
			started.Clear();
			coroutines.Clear();
			SceneName = name;
			Debug.Log("Loaded scene " + name);
			BuildScene?.Invoke(name);
		}

		/// <summary>Runs one frame with the key held, if any; true when it ended in a load.</summary>
		public static bool Frame(float seconds, KeyCode? key = null)
		{
			held = key;
			var live = behaviours.Where(b => b.enabled && b.gameObject.activeInHierarchy).ToList();
			// Awake runs at the first frame in which a behaviour is enabled and active, right
			// before that frame's Start. Unity instead calls it when AddComponent adds the
			// behaviour.
			foreach (var b in live.Where(awoken.Add).ToList())
				Call(b, "Awake");
			foreach (var b in live.Where(started.Add).ToList())
				Call(b, "Start");
			foreach (var b in live)
				Call(b, "Update");
			foreach (var c in coroutines.ToList())
			{
				if (time + 1e-6 < c.wake)
					continue;
				coroutines.Remove(c);
				Run(c.routine);
			}
			held = null;
			time += seconds * Time.timeScale;
			var name = pending;
			pending = null;
			if (name == null)
				return false;
			LoadScene(name);
			return true;
		}

		internal static bool IsHeld(KeyCode key) => held == key;

		internal static void Request(string name)
		{
			if (Scenes.Contains(name))
				pending = name;
			else
				Debug.Log("Scene '" + name + "' is not in the build");
		}

		internal static void Start(MonoBehaviour owner, string methodName) =>
			Run((IEnumerator)owner.GetType().GetMethod(methodName, Flags).Invoke(owner, null));

		static void Run(IEnumerator routine)
		{
			if (routine.MoveNext())
				coroutines.Add((routine, time + ((routine.Current as WaitForSeconds)?.seconds ?? 0)));
		}

		static void Call(MonoBehaviour b, string name) => b.GetType().GetMethod(name, Flags, Type.EmptyTypes)?.Invoke(b, null);
	}

	public class GameObject
	{
		public string name;
		public string tag = "Untagged";
		public readonly Transform transform;
		bool active = true;
		readonly List<Component> components = new List<Component>();

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.objects.Add(this);
		}

		public bool activeSelf => active;
		public bool activeInHierarchy => active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);
		public void SetActive(bool value) => active = value;

		public T AddComponent<T>() where T : Component, new()
		{
			var component = new T { gameObject = this };
			components.Add(component);
			if (component is MonoBehaviour behaviour)
				Engine.behaviours.Add(behaviour);
			return component;
		}

		public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();

		public static GameObject Find(string name) => Engine.objects.FirstOrDefault(o => o.activeInHierarchy && o.name == name);
		/// <summary>
		/// Any tag is accepted here and an unknown one finds nothing, whereas Unity throws for a
		/// tag that is not defined.
		/// </summary>
		public static GameObject FindGameObjectWithTag(string tag) => FindGameObjectsWithTag(tag).FirstOrDefault();
		public static GameObject[] FindGameObjectsWithTag(string tag) => Engine.objects.Where(o => o.activeInHierarchy && o.tag == tag).ToArray();
	}

	public class Component
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Quaternion rotation;
		public Transform parent;
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		public static void print(object message) => Debug.Log(message);
		/// <summary>
		/// Unity's StartCoroutine returns a Coroutine; this one returns nothing and takes only a
		/// method name.
		/// </summary>
		public void StartCoroutine(string methodName) => Engine.Start(this, methodName);
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;
		public WaitForSeconds(float seconds) => this.seconds = seconds;
	}

	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
	}

	/// <summary>Keeps the Euler angles it was made from: nothing renders, so no rotation maths.</summary>
	public struct Quaternion
	{
		public Vector3 eulerAngles;
		public static Quaternion Euler(Vector3 euler) => new Quaternion { eulerAngles = euler };
	}

	public static class Time
	{
		public static float timeScale = 1;
	}

	/// <summary>
	/// Only two keys exist, and Escape is 1 here while Unity's KeyCode.Escape is 27.
	/// </summary>
	public enum KeyCode { None, Escape }

	public static class Input
	{
		public static bool GetKey(KeyCode key) => Engine.IsHeld(key);
	}

	public static class Application
	{
		public static int loadedLevel => Array.IndexOf(Engine.Scenes, Engine.SceneName);
		public static void LoadLevel(string name) => Engine.Request(name);
		public static void LoadLevel(int index) => Engine.Request(Engine.Scenes[index]);
		public static void OpenURL(string url) => Debug.Log("OpenURL " + url);
	}

	/// <summary>Values live in memory; Save writes them to playerprefs.txt, read on first use.</summary>
	public static class PlayerPrefs
	{
		const string FileName = "playerprefs.txt";
		static Dictionary<string, int> values;

		static Dictionary<string, int> Values => values ??= File.Exists(FileName)
			? File.ReadAllLines(FileName).Select(l => l.Split('=', 2)).ToDictionary(p => p[0], p => int.Parse(p[1]))
			: new Dictionary<string, int>();

		public static int GetInt(string key) => Values.TryGetValue(key, out var value) ? value : 0;
		public static void SetInt(string key, int value) => Values[key] = value;
		public static void Save() => File.WriteAllLines(FileName, Values.Select(p => p.Key + "=" + p.Value));
	}

	public static class Debug
	{
		public static void Log(object message) => Console.Error.WriteLine(message);
	}

	public class AudioClip
	{
		public string name;
	}

	public class AudioSource : Behaviour
	{
		public void PlayOneShot(AudioClip clip) => Debug.Log("PlayOneShot " + clip.name);
	}

	public class AudioListener : Behaviour
	{
	}
}

namespace UnityEngine.SceneManagement
{
	public static class SceneManager
	{
		public static void LoadScene(string sceneName) => Engine.Request(sceneName);
	}
}
