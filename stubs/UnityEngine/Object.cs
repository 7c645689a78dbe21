// Stand-in for the Unity engine, which can't be had here: objects, components and behaviours as the
// game's scripts use them. Only the members the scripts call; the frame loop is in Engine.cs.
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;
		internal bool destroyed;

		internal virtual bool Gone() { return destroyed; }

		// As in Unity, a destroyed object compares equal to null and is false.
		public static bool operator ==(Object a, Object b)
		{
			bool aGone = (object)a == null || a.Gone(), bGone = (object)b == null || b.Gone();
			return aGone || bGone ? aGone && bGone : (object)a == (object)b;
		}
		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public static implicit operator bool(Object o) { return o != null; }
		public override bool Equals(object o) { return ReferenceEquals(this, o); }
		public override int GetHashCode() { return base.GetHashCode(); }

		public static Object Instantiate(Object original) { return ((GameObject)original).Clone(null); }

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject go = ((GameObject)original).Clone(null);
			go.transform.position = position;
			go.transform.rotation = rotation;
			return go;
		}

		/// <summary>
		/// Destroys the object and its children at once, unlike Unity, which waits until the
		/// current frame's updates end. A component passed here fails the cast, where Unity would
		/// remove just that component.
		/// </summary>
		public static void Destroy(Object obj) { if (obj) ((GameObject)obj).Destroy(); }

		public static void DontDestroyOnLoad(Object obj) { ((GameObject)obj).kept = true; }
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		public Transform transform;
		public bool activeSelf { get; private set; } = true;
		internal List<Component> components = new List<Component>();
		internal bool kept;

		public GameObject(string name = "New Game Object")
		{
			this.name = name;
			transform = new Transform { gameObject = this };
			Engine.objects.Add(this);
		}

		public GameObject gameObject { get { return this; } }
		public Collider collider { get { return GetComponent<Collider>(); } }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public bool activeInHierarchy { get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }

		/// <summary>
		/// Only sets the flag; Unity would also call OnEnable or OnDisable.
		/// </summary>
		public void SetActive(bool value) { activeSelf = value; }

		public T AddComponent<T>() where T : Component, new()
		{
			// Awake waits here for the next frame's start phase, whereas Unity calls it during
			// AddComponent on an active object.
			T c = new T { gameObject = this };
			components.Add(c);
			return c;
		}

		public T GetComponent<T>() where T : Component
		{
			foreach (Component c in components)
				if (c is T) return (T)c;
			return null;
		}

		/// <summary>
		/// A tag that no object has gives null here; Unity throws for a tag not defined in the
		/// project.
		/// </summary>
		public static GameObject FindWithTag(string tag)
		{
			foreach (GameObject go in Engine.objects)
				if (go.tag == tag && go.activeInHierarchy) return go;
			return null;
		}

		public void SendMessage(string methodName) { SendMessage(methodName, null); }

		// The named method, private ones too, on every behaviour of this object; the value goes only
		// to a method that takes one.
		public void SendMessage(string methodName, object value)
		{
			bool received = false;
			foreach (Component c in components.ToArray())
				if (c is MonoBehaviour) received |= ((MonoBehaviour)c).Call(methodName, value, value != null);
			if (!received) Debug.LogError("SendMessage " + methodName + " has no receiver!");
		}

		internal void Destroy()
		{
			destroyed = true;
			Engine.objects.Remove(this);
			foreach (Transform child in transform.children.ToArray()) child.gameObject.Destroy();
			transform.parent = null;
		}

		// A copy with its tag, its children and its components' field values, as Instantiate makes.
		internal GameObject Clone(Transform parent)
		{
			// Fields holding objects keep pointing at what the original pointed at, even its own
			// children; Unity points such references at the matching object in the copy.
			GameObject go = new GameObject(parent == null ? name + "(Clone)" : name) { tag = tag, activeSelf = activeSelf };
			go.transform.parent = parent;
			go.transform.localPosition = transform.localPosition;
			go.transform.rotation = transform.rotation;
			go.transform.localScale = transform.localScale;
			foreach (Component c in components)
			{
				Component copy = (Component)System.Activator.CreateInstance(c.GetType());
				for (System.Type t = c.GetType(); t != typeof(MonoBehaviour) && t != typeof(Component); t = t.BaseType)
					foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
						f.SetValue(copy, f.GetValue(c));
				copy.gameObject = go;
				go.components.Add(copy);
			}
			foreach (Transform child in transform.children) child.gameObject.Clone(go.transform);
			return go;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } }
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }
		public Collider collider { get { return GetComponent<Collider>(); } }

		internal override bool Gone() { return destroyed || gameObject.destroyed; }

		public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }
		public void SendMessage(string methodName) { gameObject.SendMessage(methodName); }
		public void SendMessage(string methodName, object value) { gameObject.SendMessage(methodName, value); }
	}

	public class Transform : Component
	{
		public Vector3 localPosition;
		public Quaternion rotation = Quaternion.identity;
		public Vector3 localScale = new Vector3(1, 1, 1);
		Transform parentTransform;
		internal List<Transform> children = new List<Transform>();

		public Vector3 position
		{
			// Parent rotation and scale are ignored here; in Unity the world position applies
			// both.
			get { return parentTransform == null ? localPosition : parentTransform.position + localPosition; }
			set { localPosition = parentTransform == null ? value : value - parentTransform.position; }
		}

		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				if (parentTransform != null) parentTransform.children.Remove(this);
				// The local position is kept, so the world position moves; Unity's parent setter
				// keeps the world position.
				parentTransform = value;
				if (value != null) value.children.Add(this);
			}
		}

		public int childCount { get { return children.Count; } }
		public Transform GetChild(int index) { return children[index]; }
		public void Rotate(Vector3 eulers) { rotation = rotation * Quaternion.Euler(eulers.x, eulers.y, eulers.z); }
		public void Translate(Vector3 translation) { position = position + rotation * translation; }

		public void LookAt(Vector3 worldPosition)
		{
			Vector3 d = worldPosition - position;
			rotation = Quaternion.Euler(-Mathf.Atan2(d.y, Mathf.Sqrt(d.x * d.x + d.z * d.z)) * Mathf.Rad2Deg, Mathf.Atan2(d.x, d.z) * Mathf.Rad2Deg, 0);
		}
	}

	public class MonoBehaviour : Component
	{
		class Routine { public IEnumerator steps; public double wake; public int frame; }

		static Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();
		List<Routine> routines = new List<Routine>();
		internal bool started;

		public static void print(object message) { Debug.Log(message); }

		// Calls the named method if this behaviour has it; false if it has none.
		internal bool Call(string methodName, object value, bool withValue)
		{
			MethodInfo m = Method(methodName, withValue);
			if (m == null) return false;
			try
			{
				IEnumerator steps = m.Invoke(this, m.GetParameters().Length == 1 ? new[] { value } : null) as IEnumerator;
				if (steps != null) Step(new Routine { steps = steps });
			}
			catch (TargetInvocationException e) { Debug.LogError(e.InnerException); }
			return true;
		}

		MethodInfo Method(string methodName, bool withValue)
		{
			string key = GetType().FullName + "." + methodName + withValue;
			MethodInfo found;
			if (methods.TryGetValue(key, out found)) return found;
			foreach (MethodInfo m in GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
				if (m.Name == methodName && (found == null || m.GetParameters().Length == (withValue ? 1 : 0))) found = m;
			return methods[key] = found;
		}

		public void StartCoroutine(string methodName) { Call(methodName, null, false); }
		public void StartCoroutine(string methodName, object value) { Call(methodName, value, true); }

		public void InvokeRepeating(string methodName, float time, float repeatRate) { Step(new Routine { steps = Repeat(methodName, time, repeatRate) }); }

		IEnumerator Repeat(string methodName, float time, float repeatRate)
		{
			yield return new WaitForSeconds(time);
			while (true)
			{
				Call(methodName, null, false);
				yield return new WaitForSeconds(repeatRate);
			}
		}

		// Runs a coroutine to its next yield; WaitForSeconds resumes it on game time, anything else
		// on the next frame.
		void Step(Routine r)
		{
			bool more = false;
			try { more = r.steps.MoveNext(); }
			catch (System.Exception e) { Debug.LogError(e); }
			routines.Remove(r);
			if (!more) return;
			WaitForSeconds wait = r.steps.Current as WaitForSeconds;
			r.wake = Engine.time + (wait == null ? 0 : wait.seconds);
			r.frame = Engine.frame;
			routines.Add(r);
		}

		internal void ResumeCoroutines()
		{
			foreach (Routine r in routines.ToArray())
				if (r.frame < Engine.frame && Engine.time + 1e-6 >= r.wake) Step(r);
		}
	}
}
