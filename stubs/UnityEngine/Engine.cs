// Stand-in for the Unity engine's player loop, scene loading and resources. The host (example/)
// registers scenes and prefabs here and drives the frames; the game's scripts see Unity's API.
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Engine
	{
		public static List<GameObject> objects = new List<GameObject>();
		public static Dictionary<string, System.Action> scenes = new Dictionary<string, System.Action>();
		public static Dictionary<string, GameObject> prefabs = new Dictionary<string, GameObject>();
		public static double time;
		public static int frame;
		internal static string pendingLevel;

		// Takes a built object out of the scene and keeps it as the prefab Resources.Load returns.
		public static void Prefab(string path, GameObject go)
		{
			foreach (Transform child in go.transform.children) Prefab(null, child.gameObject);
			objects.Remove(go);
			if (path != null) prefabs[path] = go;
		}

		// The scene's objects go, all but those kept with DontDestroyOnLoad, and the host builds the
		// named scene; a name it doesn't know gives an empty scene.
		public static void LoadScene(string name)
		{
			foreach (GameObject go in objects.ToArray())
				if (go.transform.parent == null && !go.kept) go.Destroy();
			Application.loadedLevelName = name;
			System.Console.WriteLine("[scene] " + name);
			System.Action build;
			if (scenes.TryGetValue(name, out build)) build();
		}

		// One frame: Awake and Start for new behaviours, physics, Update, coroutines, LateUpdate, OnGUI.
		public static void Frame(float seconds)
		{
			frame++;
			Time.deltaTime = seconds * Time.timeScale;
			time += Time.deltaTime;
			for (bool more = true; more; )
			{
				more = false;
				foreach (MonoBehaviour b in Behaviours())
					if (!b.started)
					{
						b.started = more = true;
						b.Call("Awake", null, false);
						b.Call("Start", null, false);
					}
			}
			foreach (GameObject go in objects.ToArray())
			{
				Rigidbody body = go.GetComponent<Rigidbody>();
				if (body != null) body.Move(Time.deltaTime);
			}
			Each("Update");
			foreach (MonoBehaviour b in Behaviours()) if (b.started && b) b.ResumeCoroutines();
			Each("LateUpdate");
			GUI.drawn.Clear();
			Each("OnGUI");
			Input.mouseDown = Input.mouseUp = false;
			Input.key = GUI.clicked = null;
			if (pendingLevel != null)
			{
				string name = pendingLevel;
				pendingLevel = null;
				LoadScene(name);
			}
		}

		static void Each(string method)
		{
			foreach (MonoBehaviour b in Behaviours()) if (b.started && b) b.Call(method, null, false);
		}

		// The behaviours of the active objects, as they stand when the phase begins.
		static List<MonoBehaviour> Behaviours()
		{
			List<MonoBehaviour> list = new List<MonoBehaviour>();
			foreach (GameObject go in objects.ToArray())
				if (go.activeInHierarchy)
					foreach (Component c in go.components)
						if (c is MonoBehaviour) list.Add((MonoBehaviour)c);
			return list;
		}

		// Clears what the engine keeps between scenes: objects, time, PlayerPrefs, input.
		public static void Reset()
		{
			foreach (GameObject go in objects.ToArray()) go.Destroy();
			time = frame = 0;
			pendingLevel = Application.loadedLevelName = Input.key = GUI.clicked = null;
			Time.timeScale = 1;
			PlayerPrefs.ints.Clear();
			GUI.drawn.Clear();
		}
	}

	public static class Application
	{
		public static string loadedLevelName;

		public static void LoadLevel(string name) { Engine.pendingLevel = name; }
	}

	public static class Resources
	{
		// The prefab the host registered under that path, else a blank placeholder (missing art).
		public static Object Load(string path)
		{
			GameObject prefab;
			if (Engine.prefabs.TryGetValue(path, out prefab)) return prefab;
			prefab = new GameObject(path);
			Engine.objects.Remove(prefab);
			return prefab;
		}
	}

	public static class Time
	{
		public static float deltaTime;
		public static float timeScale = 1;
	}
}
