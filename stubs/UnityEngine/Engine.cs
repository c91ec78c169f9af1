// Stand-in for the Unity engine: the frame loop, the clock, input, saved settings and scene loading.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	/// <summary>The player loop that the host steps: wakes, starts and updates behaviours, runs invokes and coroutines.</summary>
	public static class Engine
	{
		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<(float at, MonoBehaviour owner, string method)> invokes = new List<(float, MonoBehaviour, string)>();
		internal static readonly List<(MonoBehaviour owner, Coroutine c)> coroutines = new List<(MonoBehaviour, Coroutine)>();
		static bool building;

		internal static void Wake(GameObject go)
		{
			if (!go.activeInHierarchy)
				return;
			foreach (var b in go.components.OfType<MonoBehaviour>().ToList())
				Wake(b);
			foreach (var child in go.transform.children.ToList())
				Wake(child.gameObject);
		}

		internal static void Wake(MonoBehaviour b)
		{
			if (!building && !b.awake) {
				b.awake = true;
				b.Call("Awake");
			}
		}

		/// <summary>Destroys the old scene's objects and builds the new one, then wakes its active objects in creation order.</summary>
		internal static void Load(Action build)
		{
			foreach (var go in objects.ToList())
				Object.Destroy(go);
			invokes.Clear();
			coroutines.Clear();
			Time.timeSinceLevelLoad = 0;
			building = true;
			try { build(); } finally { building = false; }
			foreach (var go in objects.ToList())
				if (go.activeInHierarchy)
					foreach (var b in go.components.OfType<MonoBehaviour>().ToList())
						Wake(b);
		}

		static bool Live(MonoBehaviour b) => b && b.enabled && b.gameObject.activeInHierarchy;

		/// <summary>One frame of dt real seconds.</summary>
		public static void Frame(float dt)
		{
			Time.realtimeSinceStartup += dt;
			Time.deltaTime = dt * Time.timeScale;
			Time.timeSinceLevelLoad += Time.deltaTime;
			var behaviours = objects.SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();
			var running = coroutines.ToList();
			foreach (var b in behaviours.Where(b => !b.started).ToList())
				if (Live(b)) {
					b.started = true;
					b.Call("Start");
				}
			foreach (var b in behaviours)
				if (b.started && Live(b))
					b.Call("Update");
			foreach (var due in invokes.Where(i => i.at <= Time.timeSinceLevelLoad).OrderBy(i => i.at).ToList()) {
				invokes.Remove(due);
				if (due.owner)
					due.owner.Call(due.method);
			}
			foreach (var r in running)
				if (r.c.stopped || !r.owner || !r.c.routine.MoveNext())
					coroutines.Remove(r);
			Input.down.Clear();
			SceneManagement.SceneManager.LoadPending();
		}

		/// <summary>Frames of 1/30 s for that many real seconds.</summary>
		public static void Run(float seconds)
		{
			for (int i = 0; i < Math.Round(seconds * 30); i++)
				Frame(1f / 30);
		}
	}

	public static class Time
	{
		public static float timeScale = 1;
		public static float deltaTime { get; internal set; }
		public static float timeSinceLevelLoad { get; internal set; }
		public static float realtimeSinceStartup { get; internal set; }
	}

	public enum KeyCode { Escape = 27 }

	public static class Input
	{
		internal static readonly HashSet<KeyCode> down = new HashSet<KeyCode>();

		/// <summary>The host presses a key: it is down for the next frame.</summary>
		public static void Press(KeyCode key) => down.Add(key);

		public static bool GetKeyDown(KeyCode key) => down.Contains(key);
	}

	public static class PlayerPrefs
	{
		static readonly Dictionary<string, int> ints = new Dictionary<string, int>();
		public static int GetInt(string key, int defaultValue = 0) => ints.TryGetValue(key, out var v) ? v : defaultValue;
		public static void SetInt(string key, int value) => ints[key] = value;
		public static bool HasKey(string key) => ints.ContainsKey(key);
		public static void DeleteAll() => ints.Clear();
	}

	public static class Application
	{
		public static void OpenURL(string url) => Console.WriteLine("[open URL] " + url);
		public static void Quit() => Console.WriteLine("[quit]");
	}
}

namespace UnityEngine.SceneManagement
{
	public struct Scene
	{
		public string name;
		public int buildIndex;
	}

	public static class SceneManager
	{
		static readonly List<(Scene scene, Action build)> scenes = new List<(Scene, Action)>();
		static Scene active;
		static Scene? pending;

		/// <summary>The host registers the builder of each scene of the build.</summary>
		public static void Add(int buildIndex, string name, Action build) =>
			scenes.Add((new Scene { name = name, buildIndex = buildIndex }, build));

		public static void LoadScene(int sceneBuildIndex) => pending = scenes.First(s => s.scene.buildIndex == sceneBuildIndex).scene;
		public static void LoadScene(string sceneName) => pending = scenes.First(s => s.scene.name == sceneName).scene;
		public static Scene GetActiveScene() => active;

		/// <summary>Loads are carried out at the end of the frame, as the engine does.</summary>
		internal static void LoadPending()
		{
			if (pending is Scene next) {
				pending = null;
				active = next;
				Engine.Load(scenes.First(s => s.scene.buildIndex == next.buildIndex).build);
			}
		}
	}
}
