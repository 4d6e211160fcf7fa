// Stand-in for the Unity 4 player loop: what the engine does between the game's scripts. It keeps
// the live objects, calls the lifecycle messages (Awake, OnEnable, Start, FixedUpdate, Update,
// LateUpdate, OnGUI, OnDisable, OnDestroy, OnApplicationPause), runs coroutines, destroys objects at
// the end of the frame, clones objects for Instantiate and loads scenes through the builders that
// the host registers. The host program drives it frame by frame.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		/// <summary>Live scene objects, in creation order.</summary>
		internal static readonly List<GameObject> objects = new List<GameObject>();
		static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
		/// <summary>Prefabs and other assets that Resources.Load returns by path.</summary>
		public static readonly Dictionary<string, Object> resources = new Dictionary<string, Object>();
		/// <summary>Errors and exceptions that the game raised, as Unity's console would list them.</summary>
		public static readonly List<string> errors = new List<string>();
		/// <summary>While set, new objects are assets (prefabs): not in the scene and never woken.</summary>
		public static bool buildingAssets;
		public static bool quitRequested;
		/// <summary>Set between OnApplicationPause(true) and (false): no frame runs.</summary>
		public static bool paused;
		public static Vector3 mousePosition;
		public static KeyCode keyDown = KeyCode.None;
		/// <summary>The next GUI.Button drawn with this text returns true.</summary>
		public static string guiButton;
		/// <summary>Sets how the Android billing stand-in answers: false (unpaid) unless a test sets it.</summary>
		public static bool billingAnswersPaid;

		static List<GameObject> pendingWake;
		static float fixedTime;
		static int pendingLoads;
		static readonly List<KeyValuePair<Object, float>> doomed = new List<KeyValuePair<Object, float>>();
		static readonly List<Action> endOfFrame = new List<Action>();
		static readonly List<Routine> routines = new List<Routine>();
		static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

		public static IEnumerable<GameObject> Objects { get { return objects.ToArray(); } }
		/// <summary>The components of an object, for the host's lookups.</summary>
		public static IEnumerable<Component> Components(GameObject go) { return go.components.ToArray(); }
		/// <summary>Whether a scene load is pending, or a coroutine still waits on one.</summary>
		public static bool Loading { get { return pendingLoads > 0 || routines.Exists(r => r.wait is AsyncOperation); } }
		public static void AddScene(string name, Action build) { scenes[name] = build; }

		/// <summary>Runs at the end of the current frame.</summary>
		public static void Later(Action a) { endOfFrame.Add(a); }

		// ---------------------------------------------------------------- messages

		internal static MethodInfo Method(Type t, string name)
		{
			(Type, string) key = (t, name);
			MethodInfo m;
			if (methods.TryGetValue(key, out m)) return m;
			for (Type c = t; c != null && m == null; c = c.BaseType)
				foreach (MethodInfo mi in c.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (mi.Name == name && mi.GetParameters().Length <= 1) { m = mi; break; }
			methods[key] = m;
			return m;
		}

		internal static bool Call(Component c, string name, object arg = null)
		{
			if (!(c is MonoBehaviour)) return false;
			MethodInfo m = Method(c.GetType(), name);
			if (m == null) return false;
			Invoke(c, m, arg);
			return true;
		}

		internal static object Invoke(object target, MethodInfo m, object arg)
		{
			try { return m.Invoke(target, m.GetParameters().Length == 1 ? new object[] { arg } : null); }
			catch (TargetInvocationException e) { Report(e.InnerException); return null; }
		}

		static void Report(Exception e)
		{
			string text = e.GetType().Name + ": " + e.Message + "\n" + e.StackTrace;
			errors.Add(text);
			Console.Error.WriteLine(text);
		}

		internal static void Send(GameObject go, string name, object arg, bool requireReceiver)
		{
			bool found = false;
			foreach (Component c in go.components.ToArray()) if (!c.destroyed && Call(c, name, arg)) found = true;
			if (!found && requireReceiver) Debug.LogError("SendMessage " + name + " has no receiver!");
		}

		/// <summary>OnApplicationPause to every active object.</summary>
		public static void Pause(bool paused)
		{
			Engine.paused = paused;
			foreach (Component c in LiveComponents()) Call(c, "OnApplicationPause", paused);
		}

		// ---------------------------------------------------------------- lifecycle

		static void WakeOne(GameObject go, bool reactivated)
		{
			foreach (Component c in go.components.ToArray())
			{
				if (c.destroyed || !go.activeInHierarchy) continue;
				if (!c.awoken) { c.awoken = true; Call(c, "Awake"); }
				else if (!reactivated) continue;
				Behaviour b = c as Behaviour;
				if (b != null && b.enabled && !c.destroyed && go.activeInHierarchy) Call(c, "OnEnable");
			}
		}

		internal static void Wake(GameObject go)
		{
			if (go.asset) return;
			if (pendingWake != null) { if (!pendingWake.Contains(go)) pendingWake.Add(go); return; }
			WakeOne(go, false);
		}

		internal static List<GameObject> ActiveTree(GameObject go)
		{
			List<GameObject> list = new List<GameObject>();
			Collect(go.transform, list, true);
			return list;
		}

		static void Collect(Transform t, List<GameObject> list, bool activeOnly)
		{
			if (activeOnly && !t.gameObject.activeInHierarchy) return;
			list.Add(t.gameObject);
			foreach (Transform c in t.children.ToArray()) Collect(c, list, activeOnly);
		}

		internal static void ActivationChanged(GameObject go, List<GameObject> before)
		{
			if (go.asset) return;
			List<GameObject> after = ActiveTree(go);
			foreach (GameObject o in before)
				if (!after.Contains(o))
					foreach (Component c in o.components.ToArray())
						if (c.awoken && c is Behaviour && ((Behaviour)c).enabled) Call(c, "OnDisable");
			foreach (GameObject o in after)
				if (!before.Contains(o))
				{
					if (pendingWake != null) Wake(o);
					else WakeOne(o, true);
				}
		}

		static List<Component> LiveComponents()
		{
			List<Component> list = new List<Component>();
			foreach (GameObject go in objects.ToArray())
				if (!go.destroyed && go.activeInHierarchy)
					foreach (Component c in go.components) if (c.awoken && !c.destroyed) list.Add(c);
			return list;
		}

		static bool Runs(Component c)
		{
			Behaviour b = c as Behaviour;
			return !c.destroyed && c.gameObject.activeInHierarchy && (b == null || b.enabled);
		}

		static void Phase(string message)
		{
			foreach (Component c in LiveComponents())
			{
				if (!Runs(c)) continue;
				if (!c.started && c is MonoBehaviour) { c.started = true; Call(c, "Start"); if (!Runs(c)) continue; }
				Call(c, message);
			}
		}

		/// <summary>
		/// One frame: 0.02 s of game time times timeScale, a FixedUpdate for each 0.02 s of game
		/// time (with that step's time and deltaTime), and one Update. None while paused.
		/// </summary>
		public static void Frame()
		{
			if (paused) { keyDown = KeyCode.None; guiButton = null; return; }
			// Game time moves by the fixed step whatever real time passed, unlike Unity, which
			// follows the clock; FixedUpdate is then caught up to the new time in 0.02 s steps.
			Time.Advance();
			foreach (Component c in LiveComponents())
				if (Runs(c) && !c.started && c is MonoBehaviour) { c.started = true; Call(c, "Start"); }
			float frameTime = Time.time, frameDelta = Time.deltaTime;
			Time.deltaTime = 0.02f;
			while (fixedTime < frameTime - 0.01f) { fixedTime += 0.02f; Time.time = fixedTime; Phase("FixedUpdate"); }
			Time.time = frameTime;
			Time.deltaTime = frameDelta;
			Phase("Update");
			TickRoutines();
			Phase("LateUpdate");
			Phase("OnGUI");
			guiButton = null;
			EndFrame();
			keyDown = KeyCode.None;
		}

		static void EndFrame()
		{
			foreach (KeyValuePair<Object, float> d in doomed.ToArray())
				if (d.Value <= Time.time) { doomed.RemoveAll(x => ReferenceEquals(x.Key, d.Key) && x.Value == d.Value); DestroyNow(d.Key); }
			while (endOfFrame.Count > 0)
			{
				Action a = endOfFrame[0];
				endOfFrame.RemoveAt(0);
				try { a(); } catch (Exception e) { Report(e); }
			}
		}

		// ---------------------------------------------------------------- destroy

		internal static void Destroy(Object obj, float t)
		{
			if ((object)obj == null) return;
			doomed.Add(new KeyValuePair<Object, float>(obj, Time.time + t));
		}

		static void DestroyNow(Object obj)
		{
			if (obj.destroyed) return;
			Component comp = obj as Component;
			if (comp != null)
			{
				// Destroying a Transform is ignored silently here; Unity also refuses it but logs
				// an error.
				if (comp is Transform) return;
				Kill(comp);
				comp.gameObject.components.RemoveAll(c => ReferenceEquals(c, comp));
				return;
			}
			GameObject go = obj as GameObject;
			if (go == null) { obj.destroyed = true; return; }
			List<GameObject> tree = new List<GameObject>();
			Collect(go.transform, tree, false);
			foreach (GameObject o in tree)
				foreach (Component c in o.components.ToArray())
					if (c.awoken && o.activeInHierarchy && c is Behaviour && ((Behaviour)c).enabled) Call(c, "OnDisable");
			foreach (GameObject o in tree)
			{
				foreach (Component c in o.components.ToArray()) { if (c.awoken) Call(c, "OnDestroy"); c.destroyed = true; }
				o.destroyed = true;
				objects.RemoveAll(x => ReferenceEquals(x, o));
			}
			if (go.transform.parent != null) go.transform.parent.children.RemoveAll(t => ReferenceEquals(t, go.transform));
		}

		static void Kill(Component c)
		{
			if (c.awoken && c.gameObject.activeInHierarchy && c is Behaviour && ((Behaviour)c).enabled) Call(c, "OnDisable");
			if (c.awoken) Call(c, "OnDestroy");
			c.destroyed = true;
		}

		// ---------------------------------------------------------------- scenes

		/// <summary>Loads a scene now: the host's start.</summary>
		public static void LoadScene(string name) { Load(name, false); }

		internal static AsyncOperation RequestLoad(string name, bool additive)
		{
			AsyncOperation op = new AsyncOperation();
			pendingLoads++;
			Later(() => { pendingLoads--; Load(name, additive); op.isDone = true; });
			return op;
		}

		static void Load(string name, bool additive)
		{
			Action build;
			if (!scenes.TryGetValue(name, out build))
			{
				Debug.LogError("Level '" + name + "' (-1) couldn't be loaded because it has not been added to the build settings.");
				return;
			}
			if (!additive)
				foreach (GameObject go in objects.ToArray())
					if (go.transform.parent == null && !go.keep) DestroyNow(go);
			Build(build);
		}

		/// <summary>Runs a builder; the objects it creates wake once it is done, as a scene's do.</summary>
		public static void Build(Action build)
		{
			List<GameObject> outer = pendingWake;
			pendingWake = new List<GameObject>();
			List<GameObject> created = pendingWake;
			try { build(); }
			finally { pendingWake = outer; }
			foreach (GameObject go in created) if (!go.destroyed) Wake(go);
		}

		// ---------------------------------------------------------------- instantiate

		internal static Object Clone(Object original, Vector3? position, Quaternion? rotation)
		{
			GameObject src = original as GameObject ?? ((Component)original).gameObject;
			bool assets = buildingAssets;
			buildingAssets = false;
			Dictionary<Object, Object> map = new Dictionary<Object, Object>();
			GameObject copy = CloneTree(src, null, map);
			buildingAssets = assets;
			foreach (KeyValuePair<Object, Object> pair in map)
				if (pair.Key is Component && !(pair.Key is Transform)) CopyFields(pair.Key, pair.Value, map);
			if (position.HasValue) { copy.transform.position = position.Value; copy.transform.rotation = rotation.Value; }
			List<GameObject> tree = new List<GameObject>();
			Collect(copy.transform, tree, false);
			foreach (GameObject go in tree) Wake(go);
			return map[original];
		}

		static GameObject CloneTree(GameObject src, Transform parent, Dictionary<Object, Object> map)
		{
			GameObject copy = new GameObject(parent == null ? src.name + "(Clone)" : src.name);
			copy.tag = src.tag;
			copy.layer = src.layer;
			copy.activeFlag = src.activeFlag;
			map[src] = copy;
			map[src.transform] = copy.transform;
			if (parent != null) copy.transform.SetParent(parent, false);
			copy.transform.localPosition = src.transform.localPosition;
			copy.transform.localRotation = src.transform.localRotation;
			copy.transform.localScale = src.transform.localScale;
			foreach (Component c in src.components)
			{
				if (c is Transform || c.destroyed) continue;
				Component cc = (Component)Activator.CreateInstance(c.GetType(), true);
				copy.Attach(cc);
				map[c] = cc;
			}
			foreach (Transform child in src.transform.children.ToArray()) CloneTree(child.gameObject, copy.transform, map);
			return copy;
		}

		/// <summary>
		/// Copies what Unity would serialize: the public fields of the game's scripts, and the state of
		/// the engine's own components. References into the cloned tree point into the clone.
		/// </summary>
		static void CopyFields(Object from, Object to, Dictionary<Object, Object> map)
		{
			Assembly engine = typeof(Engine).Assembly;
			// Only public fields of game scripts are copied, so a private field marked
			// SerializeField keeps its initializer value in the clone, where Unity's Instantiate
			// copies it; a public field marked NonSerialized is copied here, where Unity leaves it
			// at its default.
			for (Type t = from.GetType(); t != typeof(Component) && t != typeof(Object); t = t.BaseType)
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (f.IsPublic || t.Assembly == engine)
						f.SetValue(to, Remap(f.GetValue(from), map));
		}

		static object Remap(object value, Dictionary<Object, Object> map)
		{
			Object o = value as Object;
			if ((object)o != null) { Object m; return map.TryGetValue(o, out m) ? m : o; }
			Array arr = value as Array;
			if (arr != null)
			{
				Array copy = Array.CreateInstance(arr.GetType().GetElementType(), arr.Length);
				for (int i = 0; i < arr.Length; i++) copy.SetValue(Remap(arr.GetValue(i), map), i);
				return copy;
			}
			IList list = value as IList;
			if (list != null && value.GetType().IsGenericType)
			{
				IList copy = (IList)Activator.CreateInstance(value.GetType());
				foreach (object e in list) copy.Add(Remap(e, map));
				return copy;
			}
			// Any other reference, such as a plain class instance, is shared by original and
			// clone, where Unity gives the clone its own copy of a serializable class.
			return value;
		}

		// ---------------------------------------------------------------- coroutines

		class Routine
		{
			public MonoBehaviour owner;
			public readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
			public object wait;
			public Coroutine handle = new Coroutine();
		}

		internal static Coroutine StartRoutine(MonoBehaviour owner, IEnumerator e)
		{
			Routine r = new Routine { owner = owner };
			if (e == null) { r.handle.done = true; return r.handle; }
			r.stack.Push(e);
			Step(r);
			if (!r.handle.done) routines.Add(r);
			return r.handle;
		}

		static bool Ready(Routine r)
		{
			if (r.wait == null) return true;
			WaitForSeconds w = r.wait as WaitForSeconds;
			if (w != null) return Time.time >= w.until;
			AsyncOperation op = r.wait as AsyncOperation;
			if (op != null) return op.isDone;
			Coroutine c = r.wait as Coroutine;
			if (c != null) return c.done;
			return true;
		}

		static void Step(Routine r)
		{
			while (r.stack.Count > 0)
			{
				IEnumerator top = r.stack.Peek();
				bool more;
				try { more = top.MoveNext(); }
				catch (Exception e) { Report(e); more = false; r.stack.Clear(); break; }
				if (!more) { r.stack.Pop(); continue; }
				object cur = top.Current;
				IEnumerator nested = cur as IEnumerator;
				if (nested != null) { r.stack.Push(nested); continue; }
				WaitForSeconds w = cur as WaitForSeconds;
				if (w != null) w.until = Time.time + w.seconds;
				r.wait = cur;
				return;
			}
			r.handle.done = true;
		}

		static void TickRoutines()
		{
			foreach (Routine r in routines.ToArray())
			{
				if (r.owner.destroyed || !r.owner.gameObject.activeInHierarchy) { routines.Remove(r); r.handle.done = true; continue; }
				if (!Ready(r)) continue;
				Step(r);
				if (r.handle.done) routines.Remove(r);
			}
		}
	}
}
