// Stand-in for Unity's built-in components and assets: Transform, Rigidbody, colliders and
// collisions, audio, animation, renderers with materials and textures, immediate-mode GUI labels
// and UnityEngine.UI.Text. Nothing is drawn or heard: what would be played, drawn or shown is kept
// for the host to read. Physics is plain: bodies move by their velocity each fixed step, with no
// gravity and no collision detection; the host delivers collisions and triggers with SendMessage.
using System.Collections.Generic;

namespace UnityEngine {

	public class Transform : Component {
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;

		public Vector3 eulerAngles {
			get { return rotation.eulerAngles; }
			set { rotation = Quaternion.Euler(value.x, value.y, value.z); }
		}

		/// <summary>Objects have no parents here, so local and world angles are the same.</summary>
		public Vector3 localEulerAngles {
			get { return eulerAngles; }
			set { eulerAngles = value; }
		}

		public void Rotate(Vector3 eulers) {
			rotation = rotation * Quaternion.Euler(eulers.x, eulers.y, eulers.z);
		}
	}

	public class Rigidbody : Component {
		public Vector3 velocity;
		bool sleeping;

		public Vector3 position {
			get { return transform.position; }
			set { transform.position = value; }
		}

		public void MovePosition(Vector3 position) {
			transform.position = position;
		}

		public void Sleep() {
			sleeping = true;
		}

		public void WakeUp() {
			sleeping = false;
		}

		internal void Step(float deltaTime) {
			if (!sleeping) {
				transform.position = transform.position + velocity * deltaTime;
			}
		}
	}

	public class Collider : Component {
		public bool enabled = true;
	}

	public class BoxCollider : Collider {
		public Vector3 size = new Vector3(1f, 1f, 1f);
	}

	/// <summary>What the host hands to OnCollisionEnter: the object touched.</summary>
	public class Collision {
		public GameObject gameObject;

		public Collision(GameObject other) {
			gameObject = other;
		}
	}

	public class AudioClip {
		public string name;

		public AudioClip(string name) {
			this.name = name;
		}
	}

	public class AudioSource : Behaviour {
		public AudioClip clip;
		public float volume = 1f;
		public float pitch = 1f;
		public bool mute;
		public bool isPlaying;
		/// <summary>Every clip started, by PlayOneShot or Play, in order.</summary>
		public List<AudioClip> Played = new List<AudioClip>();

		public void PlayOneShot(AudioClip clip) {
			Played.Add(clip);
		}

		public void Play() {
			isPlaying = true;
			Played.Add(clip);
		}
	}

	public class Animator : Behaviour {
		public float speed = 1f;
		Dictionary<string, bool> bools = new Dictionary<string, bool>();

		public void SetBool(string name, bool value) {
			bools[name] = value;
		}

		public bool GetBool(string name) {
			return bools.TryGetValue(name, out bool value) && value;
		}
	}

	/// <summary>The legacy animation component; it keeps the name of the clip played.</summary>
	public class Animation : Behaviour {
		public string Playing;

		public bool Play(string animation) {
			Playing = animation;
			return true;
		}
	}

	public class Texture {
		public string name;
		public float mipMapBias;

		public Texture(string name) {
			this.name = name;
		}
	}

	public class Texture2D : Texture {
		public Texture2D(string name) : base(name) {
		}
	}

	public class Material {
		public string name;
		Dictionary<string, Texture> textures = new Dictionary<string, Texture>();
		Dictionary<string, Vector3> vectors = new Dictionary<string, Vector3>();

		public Material(string name) {
			this.name = name;
		}

		public Texture mainTexture {
			get { return GetTexture("_MainTex"); }
			set { SetTexture("_MainTex", value); }
		}

		public Texture GetTexture(string name) {
			return textures.TryGetValue(name, out Texture texture) ? texture : null;
		}

		public void SetTexture(string name, Texture value) {
			textures[name] = value;
		}

		public Vector3 GetVector(string name) {
			return vectors.TryGetValue(name, out Vector3 value) ? value : Vector3.zero;
		}

		public void SetVector(string name, Vector3 value) {
			vectors[name] = value;
		}
	}

	public class Renderer : Component {
		Material own;

		/// <summary>Each renderer has its own material, made blank on first use unless one is set.</summary>
		public Material material {
			get { return own ?? (own = new Material(gameObject.name)); }
			set { own = value; }
		}
	}

	public enum TextAnchor { UpperLeft }

	public class GUIStyleState {
		public Color textColor;
	}

	public class GUIStyle {
		public TextAnchor alignment;
		public int fontSize;
		public GUIStyleState normal = new GUIStyleState();
	}

	public static class GUI {
		/// <summary>The labels drawn in the last frame's OnGUI.</summary>
		public static List<string> Labels = new List<string>();

		public static void Label(Rect position, string text, GUIStyle style) {
			Labels.Add(text);
		}
	}
}

namespace UnityEngine.UI {

	public class Text : Behaviour {
		public string text = "";
	}
}
