// Stand-in for the Unity engine (not Unity's code): the player loop. It holds every object, runs the scripts'
// lifecycle and their Invokes and coroutines, frame by frame, and renders nothing. The host and the tests drive it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {

	/// <summary>
	/// Unlike Unity, which calls OnDestroy on a destroyed script, this player loop never calls
	/// OnDestroy.
	/// </summary>
	public static class Engine {
		public const float frameTime = 0.02f;

		internal class Timer {
			public string method;
			public double due;
			public float rate;
			public IEnumerator routine;
		}

		// Game time in seconds, scaled by Time.timeScale.
		public static double time;
		public static readonly List<string> errors = new List<string>();
		// The host's scene builder, called by Application.LoadLevel at the end of the frame.
		public static Action<string> loadLevel;
		internal static string pendingLevel;
		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
		internal static readonly List<Object> doomed = new List<Object>();
		internal static readonly Dictionary<Object, double> delayed = new Dictionary<Object, double>();
		static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

		public static IEnumerable<GameObject> All {
			get { return objects.ToArray(); }
		}

		// Forgets the whole scene, as loading a new one does.
		public static void Clear() {
			objects.Clear();
			behaviours.Clear();
			doomed.Clear();
			delayed.Clear();
			pendingLevel = null;
			time = 0;
			// Unity keeps Time.timeScale across scene loads, but this resets it to 1 whenever the
			// scene is cleared, level loads included.
			Time.timeScale = 1;
		}

		public static void Run(float seconds) {
			int frames = (int)Math.Round(seconds / frameTime);
			for (int i = 0; i < frames && !Application.quitting; i++) {
				Frame();
			}
		}

		/// <summary>
		/// Unlike Unity, a frame runs FixedUpdate at most once whatever the time step, has no
		/// LateUpdate, and calls OnGUI once rather than once per GUI event.
		/// </summary>
		public static void Frame() {
			foreach (MonoBehaviour b in behaviours.ToArray()) {
				if (b.live && b.enabled && !b.started) {
					b.started = true;
					Call(b, "Start", null);
				}
			}
			if (Time.timeScale > 0) {
				CallAll("FixedUpdate");
			}
			CallAll("Update");
			time += frameTime * Time.timeScale;
			RunTimers();
			CallAll("OnGUI");
			Input.released.Clear();
			Flush();
		}

		// The end of a frame: destroys what was marked and loads the scene asked for.
		public static void Flush() {
			foreach (Object obj in delayed.Keys.Where(obj => delayed[obj] <= time + 1e-6).ToArray()) {
				delayed.Remove(obj);
				doomed.Add(obj);
			}
			while (doomed.Count > 0) {
				Object obj = doomed[0];
				doomed.RemoveAt(0);
				if (obj is GameObject) {
					DestroyTree((GameObject)obj);
				} else if (obj is Component && ((Component)obj).go != null) {
					DestroyComponent((Component)obj);
				}
			}
			if (pendingLevel != null) {
				string level = pendingLevel;
				Clear();
				loadLevel(level);
			}
		}

		static void CallAll(string method) {
			foreach (MonoBehaviour b in behaviours.ToArray()) {
				if (b.live && b.enabled && b.started) {
					Call(b, method, null);
				}
			}
		}

		static void RunTimers() {
			foreach (MonoBehaviour b in behaviours.ToArray()) {
				if (b.timers.Count == 0 && b.routines.Count == 0) {
					continue;
				}
				foreach (Timer t in b.timers.ToArray()) {
					while (t.due <= time + 1e-6 && b.go != null && b.timers.Contains(t)) {
						if (t.rate > 0) {
							t.due += t.rate;
						} else {
							b.timers.Remove(t);
						}
						Call(b, t.method, null);
					}
				}
				foreach (Timer r in b.routines.ToArray()) {
					if (r.due <= time + 1e-6 && b.routines.Remove(r)) {
						Step(b, r);
					}
				}
			}
		}

		// Runs a coroutine up to its next yield.
		internal static void Step(MonoBehaviour b, Timer r) {
			bool more;
			try {
				more = r.routine.MoveNext();
			} catch (Exception e) {
				Report(b, "coroutine", e);
				return;
			}
			if (more) {
				WaitForSeconds wait = r.routine.Current as WaitForSeconds;
				// A coroutine started during Update is given the frame's time before it advances.
				// A bare yield then resumes it in the same frame's RunTimers, where Unity would
				// wait for the next frame.
				r.due = time + (wait == null ? 0 : wait.seconds);
				b.routines.Add(r);
			}
		}

		static MethodInfo Find(Type type, string name) {
			MethodInfo m;
			if (!methods.TryGetValue((type, name), out m)) {
				for (Type t = type; t != null && m == null; t = t.BaseType) {
					m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
						.FirstOrDefault(x => x.Name == name && x.GetParameters().Length <= 1);
				}
				methods[(type, name)] = m;
			}
			return m;
		}

		// Calls a script's method by name, private ones too; an exception is reported and the frame goes on.
		internal static object Call(Component c, string method, object arg) {
			MethodInfo m = Find(c.GetType(), method);
			if (m == null) {
				return null;
			}
			object[] args = m.GetParameters().Length == 1 ? new object[] { arg } : null;
			try {
				return m.Invoke(c, args);
			} catch (TargetInvocationException e) {
				Report(c, method, e.InnerException);
				return null;
			}
		}

		static void Report(Component c, string method, Exception e) {
			string text = c.GetType().Name + "." + method + " on " + c.name + ": " + e.GetType().Name + ": " + e.Message;
			errors.Add(text);
			Console.Error.WriteLine(text);
		}

		internal static bool Receives(GameObject go, string method) {
			return go.components.Any(c => c is MonoBehaviour && Find(c.GetType(), method) != null);
		}

		// SendMessage: calls the method on every script of the object that has it.
		internal static void Send(GameObject go, string method, object arg) {
			// Unity's SendMessage logs an error by default when no script has the method, but here
			// nothing happens.
			foreach (Component c in go.components.ToArray()) {
				if (c is MonoBehaviour) {
					Call(c, method, arg);
				}
			}
		}

		// Brings the lifecycle of a changed object and its children in line with their active state.
		internal static void Refresh(GameObject go) {
			Transform parent = go.transform.parent;
			Refresh(go, parent == null || parent.gameObject.activeInHierarchy);
		}

		static void Refresh(GameObject go, bool parentActive) {
			if (go.destroyed) {
				return;
			}
			bool active = parentActive && go.active;
			foreach (Component c in go.components.ToArray()) {
				MonoBehaviour b = c as MonoBehaviour;
				if (b == null || b.live == active || b.go == null) {
					continue;
				}
				b.live = active;
				if (active) {
					if (!b.awoken) {
						b.awoken = true;
						Call(b, "Awake", null);
					}
					// OnEnable is called here even for a script whose enabled is false; Unity
					// would call Awake for it but not OnEnable.
					Call(b, "OnEnable", null);
				} else {
					b.routines.Clear();
					Call(b, "OnDisable", null);
				}
			}
			foreach (Transform child in go.transform.children.ToArray()) {
				Refresh(child.gameObject, active);
			}
		}

		static void DestroyTree(GameObject go) {
			if (go.destroyed) {
				return;
			}
			if (go.transform.parent != null) {
				go.transform.parent.children.Remove(go.transform);
				go.transform.parentTransform = null;
			}
			foreach (Transform child in go.transform.children.ToArray()) {
				DestroyTree(child.gameObject);
			}
			foreach (Component c in go.components.ToArray()) {
				DestroyComponent(c);
			}
			go.destroyed = true;
			objects.Remove(go);
		}

		static void DestroyComponent(Component c) {
			MonoBehaviour b = c as MonoBehaviour;
			if (b != null) {
				if (b.live) {
					b.live = false;
					Call(b, "OnDisable", null);
				}
				behaviours.Remove(b);
				b.timers.Clear();
				b.routines.Clear();
			}
			if (!(c is Transform)) {
				c.go.components.Remove(c);
				c.go = null;
			}
		}

		// Instantiate: copies the object with its children and components; fields that point into the copied
		// hierarchy are pointed into the copy.
		internal static Object Copy(Object original, Vector3? position, Quaternion? rotation) {
			GameObject source = original is GameObject ? (GameObject)original : ((Component)original).gameObject;
			Dictionary<Object, Object> map = new Dictionary<Object, Object>();
			GameObject copy = CopyTree(source, null, map);
			copy.name = source.name + "(Clone)";
			copy.transform.localPosition = position ?? source.transform.position;
			copy.transform.localRotation = rotation ?? source.transform.rotation;
			foreach (Object c in map.Values.ToArray()) {
				if (c is Component && !(c is Transform)) {
					Repoint((Component)c, map);
				}
			}
			Refresh(copy);
			return map[original];
		}

		static GameObject CopyTree(GameObject source, Transform parent, Dictionary<Object, Object> map) {
			GameObject go = new GameObject(source.name);
			go.tag = source.tag;
			go.active = source.active;
			map[source] = go;
			map[source.transform] = go.transform;
			go.transform.localPosition = source.transform.localPosition;
			go.transform.localRotation = source.transform.localRotation;
			go.transform.localScale = source.transform.localScale;
			if (parent != null) {
				go.transform.parentTransform = parent;
				parent.children.Add(go.transform);
			}
			foreach (Component c in source.components) {
				if (c is Transform) {
					continue;
				}
				// MemberwiseClone copies every field, unserialized and private ones too, and the
				// copy shares lists with the original. Unity copies only serialized fields.
				// Repoint below remaps Object fields and arrays but not lists.
				Component k = (Component)c.Clone();
				k.go = go;
				k.Copied();
				go.components.Add(k);
				map[c] = k;
				if (k is MonoBehaviour) {
					behaviours.Add((MonoBehaviour)k);
				}
			}
			foreach (Transform child in source.transform.children) {
				CopyTree(child.gameObject, go.transform, map);
			}
			return go;
		}

		static void Repoint(Component c, Dictionary<Object, Object> map) {
			for (Type t = c.GetType(); t != typeof(Component); t = t.BaseType) {
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)) {
					object value = f.GetValue(c);
					Object target;
					if (value is Object && map.TryGetValue((Object)value, out target)) {
						f.SetValue(c, target);
					} else if (value is Object[]) {
						Object[] array = (Object[])((Object[])value).Clone();
						for (int i = 0; i < array.Length; i++) {
							if (array[i] != null && map.TryGetValue(array[i], out target)) {
								array[i] = target;
							}
						}
						f.SetValue(c, array);
					}
				}
			}
		}
	}
}
