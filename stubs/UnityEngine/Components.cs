// Stand-in for the Unity engine's components, written from the scripts' calls (not Unity's code). Nothing is drawn,
// played or simulated: animators record their triggers, audio records what plays, bodies hold their velocity.
using System.Collections.Generic;

namespace UnityEngine {

	public class Animator : Behaviour {
		public List<string> triggers = new List<string>();

		public void SetTrigger(string name) {
			triggers.Add(name);
		}

		internal override void Copied() {
			triggers = new List<string>();
		}
	}

	public class Collider : Behaviour {
	}

	public class Collider2D : Behaviour {
	}

	public class Rigidbody2D : Component {
		public Vector2 velocity;
	}

	public class Renderer : Component {
		public string sortingLayerName = "Default";
	}

	public class SpriteRenderer : Renderer {
		public Sprite sprite;
		public Color color = Color.white;
		public int sortingOrder;
	}

	public class ParticleSystem : Component {
		public Renderer renderer {
			get { return GetComponent<Renderer>(); }
		}
	}

	// Art is a blank placeholder: a name and nothing else.
	public class Sprite : Object {
	}

	public class AudioClip : Object {
	}

	public class AudioSource : Behaviour {
		// The names of the sources and clips played, in order.
		public static readonly List<string> played = new List<string>();
		public bool isPlaying;

		public void Play() {
			isPlaying = true;
			played.Add(name);
		}

		public void Stop() {
			isPlaying = false;
		}

		public static void PlayClipAtPoint(AudioClip clip, Vector3 position) {
			played.Add(clip.name);
		}
	}

	public class Camera : Behaviour {
		public float aspect = 1.5f;

		public static Camera main {
			get { return (Camera)Object.FindObjectOfType(typeof(Camera)); }
		}

		public static Camera mainCamera {
			get { return main; }
		}

		// Screen and world share their units here.
		public Vector3 ScreenToWorldPoint(Vector3 position) {
			return position;
		}
	}
}
