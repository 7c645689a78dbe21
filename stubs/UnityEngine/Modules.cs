// Stand-in for the Unity engine's input, GUI, saved settings, log, physics, rendering, animation and
// sound: only the members the game's scripts call. There is no screen or sound device: GUI records
// what it draws and sounds are printed. The host sets the input and the clicked button each frame.
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Input
	{
		public static Vector3 mousePosition;
		public static bool mouseDown, mouseUp;
		public static string key;

		public static bool GetMouseButtonDown(int button) { return button == 0 && mouseDown; }
		public static bool GetMouseButtonUp(int button) { return button == 0 && mouseUp; }
		public static bool GetKey(string name) { return key == name; }
	}

	public static class Screen
	{
		public static int width = 800, height = 480;
	}

	public static class GUI
	{
		public static GUISkin skin;
		public static List<string> drawn = new List<string>();
		public static string clicked;

		public static void Label(Rect position, string text) { drawn.Add(text); }
		public static void Box(Rect position, string text) { drawn.Add(text); }

		public static bool Button(Rect position, string text)
		{
			drawn.Add("[" + text + "]");
			return text == clicked;
		}

		public static void BeginGroup(Rect position) { }
		public static void EndGroup() { }
	}

	public class GUISkin : Object
	{
		public GUIStyle label = new GUIStyle(), box = new GUIStyle();
	}

	public class GUIStyle
	{
		public int fontSize;
		public GUIStyleState normal = new GUIStyleState();
	}

	public class GUIStyleState
	{
		public Color textColor;
	}

	public class GUITexture : Component { }

	public static class PlayerPrefs
	{
		public static Dictionary<string, int> ints = new Dictionary<string, int>();

		public static int GetInt(string key)
		{
			int value;
			return ints.TryGetValue(key, out value) ? value : 0;
		}

		public static void SetInt(string key, int value) { ints[key] = value; }
	}

	public static class Debug
	{
		public static void Log(object message) { System.Console.WriteLine(message); }
		public static void LogError(object message) { System.Console.WriteLine("Error: " + message); }
	}

	public static class RenderSettings
	{
		public static Material skybox;
	}

	public class Material : Object
	{
		public Color color = Color.white;
	}

	public class Renderer : Component
	{
		public Material material = new Material();
	}

	public class Collider : Component
	{
		public bool isTrigger;
	}

	// Forces and gravity move the body each frame; there is no collision detection (the host reports
	// trigger contacts) and no ground, so a body at rest sleeps until a force wakes it.
	public class Rigidbody : Component
	{
		const float FixedDeltaTime = 0.02f;
		public Vector3 velocity;
		public float mass = 1;
		public bool useGravity = true;
		bool awake;

		public void AddForce(float x, float y, float z) { Push(new Vector3(x, y, z)); }
		public void AddRelativeForce(float x, float y, float z) { Push(transform.rotation * new Vector3(x, y, z)); }

		void Push(Vector3 force)
		{
			velocity = velocity + force * (FixedDeltaTime / mass);
			awake = true;
		}

		internal void Move(float seconds)
		{
			if (!awake) return;
			if (useGravity) velocity.y -= 9.81f * seconds;
			transform.position = transform.position + velocity * seconds;
		}
	}

	public class TextMesh : Component
	{
		public string text;
	}

	public class Animator : Component
	{
		public string state;

		public void Play(string stateName) { state = stateName; }
	}

	public class AudioClip : Object { }

	public class AudioSource : Component
	{
		public static void PlayClipAtPoint(AudioClip clip, Vector3 position) { System.Console.WriteLine("[sound] " + (clip == null ? "none" : clip.name)); }
	}

	public class WaitForSeconds
	{
		public float seconds;

		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}
}
