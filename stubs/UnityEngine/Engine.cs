// Stand-in for the Unity engine (not Unity itself): the scene, the frame loop and the messages
// Unity sends (Awake, Start, FixedUpdate at a 0.005 s step, Update, coroutines, LateUpdate, OnGUI,
// OnCollisionEnter, a tap on a GUI element), driven by the start (host/). Not part of Unity's API.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		public const float FixedStep = 0.005f;
		public const float FrameTime = 0.005f;

		internal static readonly List<GameObject> sceneObjects = new List<GameObject>();
		internal static readonly List<Object> destroyQueue = new List<Object>();
		internal static readonly List<string> guiButtons = new List<string>();
		internal static string pendingTap;
		internal static bool pendingLoad, loaded, releasePending, escapePending;
		internal static TouchScreenKeyboard keyboard;
		static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();
		static float fixedAccumulator;
		static int frame;
		static string prefsPath;
		static Action sceneBuilder;

		internal class Routine
		{
			public IEnumerator body;
			public MonoBehaviour owner;
			public float waitUntil;
			public int frame;
			public bool done;
		}

		/// <summary>Where PlayerPrefs are kept; they are read at once.</summary>
		public static string PrefsPath
		{
			get { return prefsPath; }
			set { prefsPath = value; PlayerPrefs.Load(value); }
		}

		/// <summary>Builds the scene with build (also on Application.LoadLevel) and sends Awake.</summary>
		public static void LoadScene(Action build)
		{
			sceneBuilder = build;
			foreach (GameObject go in sceneObjects) go.destroyed = true;
			sceneObjects.Clear();
			destroyQueue.Clear();
			touching.Clear();
			keyboard = null;
			pendingTap = null;
			Input.held = false;
			// Every scene load reseeds Random with 1, so each run draws the same numbers; Unity
			// does not reseed on a level load.
			Random.rng = new System.Random(1);
			loaded = false;
			build();
			loaded = true;
			foreach (GameObject go in new List<GameObject>(sceneObjects))
				if (go.transform.parent == null) AwakeTree(go);
		}

		/// <summary>Takes an object tree out of the scene: a prefab, not found and not updated.</summary>
		public static GameObject Prefab(GameObject root)
		{
			root.inScene = false;
			sceneObjects.Remove(root);
			foreach (Transform child in root.transform) Prefab(child.gameObject);
			return root;
		}

		public static IEnumerable<GameObject> SceneObjects { get { return sceneObjects; } }
		public static IList<string> GuiButtons { get { return guiButtons; } }
		public static bool KeyboardOpen { get { return keyboard != null && keyboard.active; } }

		public static void Tilt(float x) { Input.acceleration = new Vector3(x, 0, -1); }
		public static void Hold() { Input.held = true; }
		public static void Release() { Input.held = false; releasePending = true; }
		public static void Back() { escapePending = true; }

		public static void Type(string text)
		{
			if (!KeyboardOpen) return;
			keyboard.text = text;
			keyboard.active = false;
		}

		/// <summary>Taps the shown GUI element or GUI.Button of that name in the next frame; false if none took it.</summary>
		public static bool Tap(string name)
		{
			pendingTap = name;
			Frame();
			bool taken = pendingTap == null;
			pendingTap = null;
			return taken;
		}

		public static void Run(float seconds)
		{
			int frames = (int)Math.Round(seconds / FrameTime);
			for (int i = 0; i < frames; i++) Frame();
		}

		public static void Frame()
		{
			frame++;
			Input.upThisFrame = releasePending;
			Input.escapeThisFrame = escapePending;
			releasePending = escapePending = false;
			float dt = FrameTime * Time.timeScale;
			Time.realTime += FrameTime;
			RunStarts();
			fixedAccumulator += dt;
			while (fixedAccumulator >= FixedStep)
			{
				fixedAccumulator -= FixedStep;
				Time.delta = FixedStep;
				Broadcast("FixedUpdate");
				StepPhysics();
				RunStarts();
			}
			Time.delta = dt;
			Time.scaledTime += dt;
			// The tap goes to the last active, enabled GUI element in scene order with exactly
			// that name, and it gets only OnMouseUpAsButton; Unity picks the target by where the
			// pointer hits and also sends OnMouseDown and OnMouseUp.
			if (pendingTap != null)
			{
				GameObject target = null;
				foreach (GameObject go in sceneObjects)
				{
					GUIElement e = go.GetComponent<GUIElement>();
					if (go.name == pendingTap && e != null && e.enabled && go.activeInHierarchy) target = go;
				}
				if (target != null)
				{
					pendingTap = null;
					foreach (MonoBehaviour b in Behaviours(target)) Send(b, "OnMouseUpAsButton");
				}
			}
			Broadcast("Update");
			RunRoutines();
			Broadcast("LateUpdate");
			guiButtons.Clear();
			// OnGUI is sent once per frame, where Unity calls it several times a frame, once for
			// layout, once for repaint and once for each input event.
			Broadcast("OnGUI");
			FlushDestroyed();
			// PlayerPrefs are written to disk every frame, where Unity writes them only on
			// PlayerPrefs.Save or on quit.
			PlayerPrefs.Save(prefsPath);
			if (pendingLoad)
			{
				pendingLoad = false;
				LoadScene(sceneBuilder);
			}
		}

		static IEnumerable<MonoBehaviour> Behaviours(GameObject go)
		{
			foreach (Component c in go.components.ToArray())
				if (c is MonoBehaviour) yield return (MonoBehaviour)c;
		}

		static void Broadcast(string message)
		{
			foreach (GameObject go in sceneObjects.ToArray())
			{
				if (!go.activeInHierarchy) continue;
				foreach (MonoBehaviour b in Behaviours(go))
					if (b.enabled && b.started && !b.destroyed && go.activeInHierarchy) Send(b, message);
			}
		}

		static void RunStarts()
		{
			for (int pass = 0; pass < 10; pass++)
			{
				bool any = false;
				foreach (GameObject go in sceneObjects.ToArray())
				{
					if (!go.activeInHierarchy || !go.awoken) continue;
					foreach (MonoBehaviour b in Behaviours(go))
					{
						if (b.started || !b.enabled || b.destroyed) continue;
						b.started = true;
						any = true;
						Send(b, "Start");
					}
				}
				if (!any) return;
			}
		}

		internal static void AwakeTree(GameObject go)
		{
			if (!loaded || !go.activeInHierarchy) return;
			if (!go.awoken)
			{
				go.awoken = true;
				foreach (MonoBehaviour b in Behaviours(go)) Send(b, "Awake");
			}
			foreach (Transform child in go.transform) AwakeTree(child.gameObject);
		}

		static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

		static MethodInfo Method(Type type, string message)
		{
			MethodInfo m;
			if (methods.TryGetValue((type, message), out m)) return m;
			for (Type t = type; t != null && t != typeof(MonoBehaviour) && m == null; t = t.BaseType)
				foreach (MethodInfo mi in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (mi.Name == message && mi.GetParameters().Length <= 1) { m = mi; break; }
			methods[(type, message)] = m;
			return m;
		}

		internal static void Send(MonoBehaviour b, string message, object arg = null)
		{
			MethodInfo m = Method(b.GetType(), message);
			if (m == null) return;
			try
			{
				object result = m.Invoke(b, m.GetParameters().Length == 1 ? new[] { arg } : null);
				if (result is IEnumerator) b.StartCoroutine((IEnumerator)result);
			}
			catch (TargetInvocationException e)
			{
				Debug.Log(e.InnerException);
			}
		}

		internal static void Advance(Routine r)
		{
			r.frame = frame;
			bool more;
			try { more = r.body.MoveNext(); }
			catch (Exception e) { Debug.Log(e); more = false; }
			if (!more) { r.done = true; r.owner.routines.Remove(r); return; }
			WaitForSeconds w = r.body.Current as WaitForSeconds;
			// Only WaitForSeconds delays a routine. Any other yielded value resumes it next frame,
			// and so does the null that StartCoroutine returns here, so yielding a nested
			// coroutine does not wait for it to finish as it does in Unity.
			r.waitUntil = w != null ? Time.time + w.seconds : 0;
		}

		static void RunRoutines()
		{
			foreach (GameObject go in sceneObjects.ToArray())
				foreach (MonoBehaviour b in Behaviours(go))
				{
					if (!go.activeInHierarchy || b.destroyed) { b.routines.Clear(); continue; }
					foreach (Routine r in b.routines.ToArray())
						if (!r.done && r.frame != frame && Time.time >= r.waitUntil) Advance(r);
				}
		}

		internal static IEnumerable<Collider> ActiveColliders()
		{
			foreach (GameObject go in sceneObjects.ToArray())
			{
				Collider c = go.GetComponent<Collider>();
				if (c != null && c.enabled && go.activeInHierarchy) yield return c;
			}
		}

		static void StepPhysics()
		{
			List<Collider> solid = new List<Collider>(), moving = new List<Collider>();
			foreach (GameObject go in sceneObjects.ToArray())
			{
				if (!go.activeInHierarchy) continue;
				Rigidbody rb = go.GetComponent<Rigidbody>();
				// Bodies move by their velocity alone, with no gravity, drag or contact response,
				// unlike Unity's physics.
				if (rb != null && !rb.isKinematic) go.transform.position = go.transform.position + rb.velocity * FixedStep;
			}
			foreach (Collider c in ActiveColliders())
			{
				// Trigger colliders are left out, so OnTriggerEnter is never sent; contacts give
				// only OnCollisionEnter, never the Stay or Exit messages that Unity also sends.
				if (c.isTrigger) continue;
				solid.Add(c);
				if (c.attachedRigidbody != null) moving.Add(c);
			}
			HashSet<(Collider, Collider)> now = new HashSet<(Collider, Collider)>();
			List<(Collider, Collider)> entered = new List<(Collider, Collider)>();
			foreach (Collider a in moving)
				foreach (Collider b in solid)
				{
					if (a == b || a.attachedRigidbody == b.attachedRigidbody) continue;
					var key = a.GetHashCode() < b.GetHashCode() ? (a, b) : (b, a);
					if (now.Contains(key) || !Physics.Overlap(a, b)) continue;
					now.Add(key);
					if (!touching.Contains(key)) entered.Add(key);
				}
			touching = now;
			foreach (var pair in entered)
			{
				// The contact point is the midpoint of the two objects' positions, not a point on
				// their surfaces as in Unity.
				Vector3 point = (pair.Item1.transform.position + pair.Item2.transform.position) * 0.5f;
				Collide(pair.Item1, pair.Item2, point);
				Collide(pair.Item2, pair.Item1, point);
			}
		}

		static void Collide(Collider self, Collider other, Vector3 point)
		{
			if (self.destroyed || other.destroyed) return;
			Collision c = new Collision { collider = other, contacts = new[] { new ContactPoint { point = point } } };
			foreach (MonoBehaviour b in Behaviours(self.gameObject))
				if (b.enabled) Send(b, "OnCollisionEnter", c);
			Rigidbody rb = self.attachedRigidbody;
			if (rb != null && rb.gameObject != self.gameObject)
				foreach (MonoBehaviour b in Behaviours(rb.gameObject))
					if (b.enabled) Send(b, "OnCollisionEnter", c);
		}

		static void FlushDestroyed()
		{
			foreach (Object o in destroyQueue.ToArray())
			{
				GameObject go = o as GameObject;
				if (go != null) { DestroyTree(go); if (go.transform.parentValue != null) go.transform.parentValue.children.Remove(go.transform); }
				else if (o is Component) { ((Component)o).gameObject.components.Remove((Component)o); o.destroyed = true; }
			}
			destroyQueue.Clear();
		}

		static void DestroyTree(GameObject go)
		{
			// No OnDisable or OnDestroy is sent here, unlike Unity.
			go.destroyed = true;
			sceneObjects.Remove(go);
			foreach (Component c in go.components) c.destroyed = true;
			foreach (Transform child in go.transform) DestroyTree(child.gameObject);
		}

		// Instantiate: the whole hierarchy with its components' field values; references into the
		// copied hierarchy point at the copies.
		internal static GameObject Clone(GameObject source, Vector3? position, Quaternion? rotation)
		{
			Dictionary<object, object> map = new Dictionary<object, object>();
			List<GameObject> made = new List<GameObject>();
			GameObject copy = CopyTree(source, null, map, made);
			copy.name = source.name + "(Clone)";
			foreach (KeyValuePair<object, object> kv in map)
				if (kv.Key is Component) CopyFields(kv.Key, kv.Value, map, true);
			copy.transform.localPosition = position ?? source.transform.position;
			copy.transform.localRotation = rotation ?? source.transform.rotation;
			foreach (GameObject go in made) { go.inScene = true; sceneObjects.Add(go); }
			AwakeTree(copy);
			return copy;
		}

		static GameObject CopyTree(GameObject source, Transform parent, Dictionary<object, object> map, List<GameObject> made)
		{
			GameObject c = new GameObject(source.name);
			sceneObjects.Remove(c);
			made.Add(c);
			map[source] = c;
			map[source.transform] = c.transform;
			c.tag = source.tag;
			c.layer = source.layer;
			c.activeSelfValue = source.activeSelfValue;
			foreach (Component comp in source.components)
			{
				if (comp is Transform) continue;
				Component n = (Component)Activator.CreateInstance(comp.GetType());
				n.gameObject = c;
				c.components.Add(n);
				map[comp] = n;
			}
			if (parent != null) { c.transform.parentValue = parent; parent.children.Add(c.transform); }
			c.transform.localPosition = source.transform.localPosition;
			c.transform.localRotation = source.transform.localRotation;
			c.transform.localScale = source.transform.localScale;
			foreach (Transform child in source.transform) CopyTree(child.gameObject, c.transform, map, made);
			return c;
		}

		static readonly HashSet<string> internalFields = new HashSet<string> { "go", "name", "destroyed", "parentValue", "children", "localPosition", "localRotation", "routines", "started" };

		static void CopyFields(object from, object to, Dictionary<object, object> map, bool unity)
		{
			for (Type t = from.GetType(); t != null && t != typeof(object) && t != typeof(Object); t = t.BaseType)
			{
				bool engineType = t.Assembly == typeof(Object).Assembly;
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					// For game types only public fields are copied; Unity also copies private
					// fields marked SerializeField.
					if (engineType ? internalFields.Contains(f.Name) : !f.IsPublic || f.IsInitOnly || f.IsDefined(typeof(NonSerializedAttribute), false) || typeof(Delegate).IsAssignableFrom(f.FieldType)) continue;
					f.SetValue(to, Remap(f.GetValue(from), map));
				}
			}
		}

		static object Remap(object value, Dictionary<object, object> map)
		{
			if (value == null || value is string || value.GetType().IsValueType) return value;
			object mapped;
			if (value is Object) return map.TryGetValue(value, out mapped) ? mapped : value;
			Array array = value as Array;
			if (array != null)
			{
				Array copy = Array.CreateInstance(array.GetType().GetElementType(), array.Length);
				for (int i = 0; i < array.Length; i++) copy.SetValue(Remap(array.GetValue(i), map), i);
				return copy;
			}
			IList list = value as IList;
			if (list != null && value.GetType().IsGenericType)
			{
				IList copy = (IList)Activator.CreateInstance(value.GetType());
				foreach (object item in list) copy.Add(Remap(item, map));
				return copy;
			}
			if (value.GetType().IsDefined(typeof(SerializableAttribute), false) && !(value is Delegate))
			{
				object copy = Activator.CreateInstance(value.GetType());
				CopyFields(value, copy, map, true);
				return copy;
			}
			return value;
		}
	}
}
