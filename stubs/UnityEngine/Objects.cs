// Stand-in for the Unity engine (not Unity itself): objects, components and the transform
// hierarchy, as the game's scripts use them. Runs headless under the start's frame loop.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;
		internal bool destroyed;

		public static void Destroy(Object obj)
		{
			if (obj != null) Engine.destroyQueue.Add(obj);
		}

		public static Object Instantiate(Object original)
		{
			GameObject go = original as GameObject ?? ((Component)original).gameObject;
			return Engine.Clone(go, null, null);
		}

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject go = original as GameObject ?? ((Component)original).gameObject;
			return Engine.Clone(go, position, rotation);
		}

		static bool IsNull(Object o) { return ReferenceEquals(o, null) || o.destroyed; }
		public static bool operator ==(Object a, Object b)
		{
			if (IsNull(a) || IsNull(b)) return IsNull(a) && IsNull(b);
			return ReferenceEquals(a, b);
		}
		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public static implicit operator bool(Object o) { return !IsNull(o); }
		public override bool Equals(object o) { return ReferenceEquals(this, o); }
		public override int GetHashCode() { return base.GetHashCode(); }
		public override string ToString() { return name; }
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool activeSelfValue = true;
		internal bool inScene;
		internal bool awoken;
		public string tag = "Untagged";
		public int layer;

		public GameObject(string name)
		{
			this.name = name;
			AddComponent<Transform>();
			inScene = true;
			Engine.sceneObjects.Add(this);
		}

		public Transform transform { get { return (Transform)components[0]; } }
		public GameObject gameObject { get { return this; } }
		public bool activeSelf { get { return activeSelfValue; } }
		public bool activeInHierarchy
		{
			get
			{
				for (Transform t = transform; t != null; t = t.parent)
					if (!t.gameObject.activeSelfValue) return false;
				return inScene && !destroyed;
			}
		}

		/// <summary>
		/// No Awake is sent to the added component, even on an active object, where Unity calls it
		/// at once; Start follows later only if the object was already woken.
		/// </summary>
		public T AddComponent<T>() where T : Component, new()
		{
			T c = new T();
			c.gameObject = this;
			components.Add(c);
			return c;
		}

		public T GetComponent<T>() where T : class
		{
			foreach (Component c in components)
			{
				T t = c as T;
				if (t != null) return t;
			}
			return null;
		}

		public void SetActive(bool value)
		{
			activeSelfValue = value;
			if (value) Engine.AwakeTree(this);
		}

		/// <summary>
		/// Matches the exact name only; Unity's Find also accepts a slash-separated path.
		/// </summary>
		public static GameObject Find(string name)
		{
			foreach (GameObject go in Engine.sceneObjects)
				if (go.name == name && go.activeInHierarchy) return go;
			return null;
		}

		/// <summary>
		/// A tag that is not defined gives an empty array in this stub, unlike Unity, which throws.
		/// </summary>
		public static GameObject[] FindGameObjectsWithTag(string tag)
		{
			List<GameObject> found = new List<GameObject>();
			foreach (GameObject go in Engine.sceneObjects)
				if (go.tag == tag && go.activeInHierarchy) found.Add(go);
			return found.ToArray();
		}

		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public GUIText guiText { get { return GetComponent<GUIText>(); } }
		public GUITexture guiTexture { get { return GetComponent<GUITexture>(); } }
	}

	public class Component : Object
	{
		internal GameObject go;
		public GameObject gameObject { get { return go; } internal set { go = value; name = value.name; } }
		public Transform transform { get { return go.transform; } }
		public string tag { get { return go.tag; } set { go.tag = value; } }
		public new string name { get { return go.name; } set { go.name = value; } }
		public T GetComponent<T>() where T : class { return go.GetComponent<T>(); }
		public GUIText guiText { get { return go.GetComponent<GUIText>(); } }
		public GUITexture guiTexture { get { return go.GetComponent<GUITexture>(); } }
		public Renderer renderer { get { return go.GetComponent<Renderer>(); } }
		public Rigidbody rigidbody { get { return go.GetComponent<Rigidbody>(); } }
		public Collider collider { get { return go.GetComponent<Collider>(); } }
		public AudioSource audio { get { return go.GetComponent<AudioSource>(); } }
		public Camera camera { get { return go.GetComponent<Camera>(); } }
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;
		internal readonly List<Engine.Routine> routines = new List<Engine.Routine>();

		public Coroutine StartCoroutine(IEnumerator routine)
		{
			Engine.Routine r = new Engine.Routine { body = routine, owner = this };
			routines.Add(r);
			Engine.Advance(r);
			// Always returns null, where Unity returns a Coroutine that another coroutine can
			// yield to wait for it.
			return null;
		}

		public void InvokeRepeating(string methodName, float time, float repeatRate)
		{
			StartCoroutine(Repeat(methodName, time, repeatRate));
		}

		IEnumerator Repeat(string methodName, float time, float repeatRate)
		{
			MethodInfo m = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			yield return new WaitForSeconds(time);
			while (true)
			{
				if (enabled) m.Invoke(this, null);
				yield return new WaitForSeconds(repeatRate);
			}
		}

		public static void print(object message) { Debug.Log(message); }
	}

	public sealed class Coroutine { }

	public class WaitForSeconds
	{
		internal float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public class Transform : Component, IEnumerable
	{
		internal Transform parentValue;
		internal readonly List<Transform> children = new List<Transform>();
		internal Vector3 localPosition;
		internal Quaternion localRotation = Quaternion.identity;
		public Vector3 localScale = new Vector3(1, 1, 1);

		public Transform parent
		{
			get { return parentValue; }
			set
			{
				Vector3 p = position; Quaternion r = rotation;
				if (parentValue != null) parentValue.children.Remove(this);
				parentValue = value;
				if (value != null) value.children.Add(this);
				position = p; rotation = r;
			}
		}

		public Vector3 position
		{
			// A parent's scale is ignored in the world position, unlike Unity.
			get { return parentValue == null ? localPosition : parentValue.position + parentValue.rotation * localPosition; }
			set { localPosition = parentValue == null ? value : parentValue.rotation.Inverse() * (value - parentValue.position); }
		}

		public Quaternion rotation
		{
			get { return parentValue == null ? localRotation : parentValue.rotation * localRotation; }
			set { localRotation = parentValue == null ? value : parentValue.rotation.Inverse() * value; }
		}

		public Vector3 eulerAngles { get { return rotation.eulerAngles; } set { rotation = Quaternion.Euler(value); } }
		public Vector3 localEulerAngles { get { return localRotation.eulerAngles; } set { localRotation = Quaternion.Euler(value); } }
		public Vector3 forward { get { return rotation * Vector3.forward; } }
		public Vector3 right { get { return rotation * Vector3.right; } }
		public int childCount { get { return children.Count; } }
		public Transform GetChild(int index) { return children[index]; }

		public Transform FindChild(string childName)
		{
			// Only direct children match, by exact name; Unity's child lookup also accepts a path.
			foreach (Transform t in children) if (t.name == childName) return t;
			return null;
		}

		public void Translate(Vector3 translation) { position = position + rotation * translation; }
		public void Rotate(Vector3 eulers) { localRotation = localRotation * Quaternion.Euler(eulers); }
		public IEnumerator GetEnumerator() { return new List<Transform>(children).GetEnumerator(); }
	}
}
