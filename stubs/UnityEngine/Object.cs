// Stand-in for the Unity engine, written from the scripts' calls (not Unity's code): objects, components and the
// transform hierarchy. Lifecycle and frames are run by Engine.cs beside this file.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine {

	/// <summary>
	/// Unlike Unity, == is not overloaded here, so references to a destroyed object or component
	/// still compare non-null.
	/// </summary>
	public class Object {
		public virtual string name { get; set; }

		public static Object Instantiate(Object original) {
			return Engine.Copy(original, null, null);
		}

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) {
			return Engine.Copy(original, position, rotation);
		}

		// Takes effect at the end of the frame, as in Unity.
		public static void Destroy(Object obj) {
			Engine.doomed.Add(obj);
		}

		// Takes effect at the end of the frame in which t seconds of game time have passed.
		public static void Destroy(Object obj, float t) {
			Engine.delayed[obj] = Engine.time + t;
		}

		public static Object FindObjectOfType(Type type) {
			foreach (GameObject go in Engine.objects.ToArray()) {
				foreach (Component c in go.components) {
					if (type.IsInstanceOfType(c) && go.activeInHierarchy) {
						return c;
					}
				}
			}
			return null;
		}

		internal Object Clone() {
			return (Object)MemberwiseClone();
		}
	}

	public class GameObject : Object {
		public string tag = "Untagged";
		internal bool active = true;
		internal bool destroyed;
		internal List<Component> components = new List<Component>();
		Transform ownTransform;

		public GameObject(string name) {
			this.name = name;
			ownTransform = new Transform();
			ownTransform.go = this;
			components.Add(ownTransform);
			Engine.objects.Add(this);
		}

		public Transform transform {
			get { return ownTransform; }
		}

		public bool activeSelf {
			get { return active; }
		}

		public bool activeInHierarchy {
			get {
				for (Transform t = ownTransform; t != null; t = t.parent) {
					if (!t.gameObject.active) {
						return false;
					}
				}
				return true;
			}
		}

		public void SetActive(bool value) {
			if (active != value) {
				active = value;
				Engine.Refresh(this);
			}
		}

		public T AddComponent<T>() where T : Component, new() {
			return (T)AddComponent(typeof(T));
		}

		public Component AddComponent(Type type) {
			Component c = (Component)Activator.CreateInstance(type);
			c.go = this;
			components.Add(c);
			if (c is MonoBehaviour) {
				Engine.behaviours.Add(c as MonoBehaviour);
			}
			Engine.Refresh(this);
			return c;
		}

		public T GetComponent<T>() {
			foreach (Component c in components) {
				if (c is T) {
					return (T)(object)c;
				}
			}
			return default(T);
		}

		public void SendMessage(string methodName, object value) {
			Engine.Send(this, methodName, value);
		}
	}

	public class Component : Object {
		internal GameObject go;

		public GameObject gameObject {
			get { return go; }
		}

		public Transform transform {
			get { return go.transform; }
		}

		public string tag {
			get { return go.tag; }
			set { go.tag = value; }
		}

		public override string name {
			get { return go.name; }
			set { go.name = value; }
		}

		public T GetComponent<T>() {
			return go.GetComponent<T>();
		}

		public ParticleSystem particleSystem {
			get { return GetComponent<ParticleSystem>(); }
		}

		public Collider2D collider2D {
			get { return GetComponent<Collider2D>(); }
		}

		// Called on a copy made by Instantiate, to give it state of its own.
		internal virtual void Copied() {
		}
	}

	public class Behaviour : Component {
		/// <summary>
		/// enabled is a plain field, so setting it calls neither OnEnable nor OnDisable as Unity
		/// would.
		/// </summary>
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour {
		internal bool awoken, started, live;
		internal List<Engine.Timer> timers = new List<Engine.Timer>();
		internal List<Engine.Timer> routines = new List<Engine.Timer>();

		public void Invoke(string methodName, float time) {
			timers.Add(new Engine.Timer { method = methodName, due = Engine.time + time, rate = -1 });
		}

		public void InvokeRepeating(string methodName, float time, float repeatRate) {
			timers.Add(new Engine.Timer { method = methodName, due = Engine.time + time, rate = repeatRate });
		}

		/// <summary>
		/// Unity refuses to start a coroutine on an inactive object and logs an error; this runs it
		/// to its first yield regardless.
		/// </summary>
		public void StartCoroutine(string methodName) {
			IEnumerator routine = Engine.Call(this, methodName, null) as IEnumerator;
			if (routine != null) {
				Engine.Step(this, new Engine.Timer { routine = routine });
			}
		}

		internal override void Copied() {
			awoken = started = live = false;
			timers = new List<Engine.Timer>();
			routines = new List<Engine.Timer>();
		}
	}

	/// <summary>
	/// Position is the parent's position plus the local one; the parents' rotation and scale are ignored for it.
	/// </summary>
	public class Transform : Component, IEnumerable {
		internal Transform parentTransform;
		internal List<Transform> children = new List<Transform>();
		public Vector3 localPosition;
		public Quaternion localRotation = Quaternion.identity;
		public Vector3 localScale = new Vector3(1, 1, 1);

		// The local rotation as the angles Quaternion.Euler takes, in degrees.
		public Vector3 localEulerAngles {
			get {
				Quaternion q = localRotation;
				double x = Math.Asin(Math.Max(-1, Math.Min(1, 2 * (q.w * q.x - q.y * q.z))));
				double y = Math.Atan2(2 * (q.x * q.z + q.w * q.y), 1 - 2 * (q.x * q.x + q.y * q.y));
				double z = Math.Atan2(2 * (q.x * q.y + q.w * q.z), 1 - 2 * (q.x * q.x + q.z * q.z));
				return new Vector3((float)(x * 180 / Math.PI), (float)(y * 180 / Math.PI), (float)(z * 180 / Math.PI));
			}
		}

		public Transform parent {
			get { return parentTransform; }
			set {
				Vector3 world = position;
				if (parentTransform != null) {
					parentTransform.children.Remove(this);
				}
				parentTransform = value;
				if (value != null) {
					value.children.Add(this);
				}
				position = world;
				Engine.Refresh(gameObject);
			}
		}

		public Vector3 position {
			get { return parentTransform == null ? localPosition : parentTransform.position + localPosition; }
			set { localPosition = parentTransform == null ? value : value - parentTransform.position; }
		}

		public Quaternion rotation {
			get { return parentTransform == null ? localRotation : parentTransform.rotation * localRotation; }
		}

		public IEnumerator GetEnumerator() {
			return children.ToArray().GetEnumerator();
		}
	}
}
