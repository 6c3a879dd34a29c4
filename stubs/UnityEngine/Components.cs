// Stand-in for Unity's engine: the built-in components and assets that the game's scripts use.
using System.Collections.Generic;

namespace UnityEngine {
	public class Material {
		public Color color = Color.white;
	}

	public class Renderer : Component {
		public Material material = new Material ();
	}

	public class SpriteRenderer : Renderer {
		public Sprite sprite;
		public string sortingLayerName;
	}

	public class AudioSource : Behaviour {
		public AudioClip clip;
		public bool loop;
		public float volume = 1f;
		public bool isPlaying { get; private set; }

		public void Play () {
			isPlaying = true;
		}
	}

	public class Animator : Behaviour {
		Dictionary<string, bool> bools = new Dictionary<string, bool> ();
		Dictionary<string, float> floats = new Dictionary<string, float> ();

		public void SetBool (string name, bool value) {
			bools [name] = value;
		}

		public bool GetBool (string name) {
			return bools.GetValueOrDefault (name);
		}

		public void SetFloat (string name, float value) {
			floats [name] = value;
		}

		public float GetFloat (string name) {
			return floats.GetValueOrDefault (name);
		}
	}

	public class Rigidbody2D : Component {
		public Vector2 velocity;
	}

	public class Collider2D : Behaviour {
	}

	public class BoxCollider2D : Collider2D {
		public Vector2 size = new Vector2 (1f, 1f);
	}

	public class Camera : Behaviour {
		public float orthographicSize = 5f;

		public static Camera main {
			get { return FindObjectOfType<Camera> (); }
		}

		public Vector3 ScreenToWorldPoint (Vector3 p) {
			Vector3 c = transform.position;
			float aspect = (float)Screen.width / Screen.height;
			return new Vector3 (c.x + (2f * p.x / Screen.width - 1f) * orthographicSize * aspect, c.y + (2f * p.y / Screen.height - 1f) * orthographicSize, c.z + p.z);
		}
	}

	public class AudioClip : Object {
	}

	public class Sprite : Object {
	}

	public class Font : Object {
	}

	public class TextAsset : Object {
		public string text;
	}
}
