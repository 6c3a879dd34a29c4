// Stand-in for Unity's engine: objects, game objects and scripts, written from what the game's scripts call.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {
	public class Object {
		public string name;
		internal bool destroyed;

		public static implicit operator bool (Object o) {
			return !ReferenceEquals (o, null) && !o.destroyed;
		}

		public static void Destroy (Object o) {
			if (!o) {
				return;
			}
			o.destroyed = true;
			Component c = o as Component;
			if (c != null) {
				c.gameObject.components.Remove (c);
			}
			GameObject go = o as GameObject;
			if (go != null) {
				Host.objects.Remove (go);
				foreach (Component k in go.components.ToArray ()) {
					Destroy (k);
				}
				foreach (GameObject child in Host.objects.ToArray ()) {
					if (child.transform.parent == go.transform) {
						Destroy (child);
					}
				}
			}
		}

		public static void DontDestroyOnLoad (Object o) {
			((GameObject)o).kept = true;
		}

		public static T FindObjectOfType<T> () where T : Component {
			return FindObjectsOfType<T> ().FirstOrDefault ();
		}

		public static T[] FindObjectsOfType<T> () where T : Component {
			return Host.objects.Where (go => go.activeInHierarchy).SelectMany (go => go.components).OfType<T> ().ToArray ();
		}
	}

	public sealed class GameObject : Object {
		internal List<Component> components = new List<Component> ();
		internal bool kept;
		public bool activeSelf { get; private set; }
		public Transform transform { get; private set; }

		public GameObject () : this ("New Game Object") {
		}

		public GameObject (string name) {
			this.name = name;
			activeSelf = true;
			transform = AddComponent<Transform> ();
			Host.objects.Add (this);
		}

		public bool activeInHierarchy {
			get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive (bool value) {
			activeSelf = value;
		}

		public T AddComponent<T> () where T : Component, new () {
			T c = new T ();
			c.gameObject = this;
			components.Add (c);
			if (c is MonoBehaviour script) {
				Host.Call (script, "Awake");
			}
			return c;
		}

		public T GetComponent<T> () where T : Component {
			return components.OfType<T> ().FirstOrDefault ();
		}

		public void SendMessage (string methodName, object value = null) {
			Host.Send (this, methodName, value, true);
		}

		public static GameObject Find (string name) {
			return Host.objects.Find (go => go.name == name && go.activeInHierarchy);
		}
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public Renderer renderer { get { return GetComponent<Renderer> (); } }
		public AudioSource audio { get { return GetComponent<AudioSource> (); } }
		public Collider2D collider2D { get { return GetComponent<Collider2D> (); } }
		public Rigidbody2D rigidbody2D { get { return GetComponent<Rigidbody2D> (); } }

		public T GetComponent<T> () where T : Component {
			return gameObject.GetComponent<T> ();
		}

		public T GetComponentInChildren<T> () where T : Component {
			T found = gameObject.activeInHierarchy ? GetComponent<T> () : null;
			foreach (GameObject child in Host.objects) {
				if (found == null && child.transform.parent == transform) {
					found = child.transform.GetComponentInChildren<T> ();
				}
			}
			return found;
		}

		public void SendMessage (string methodName, object value = null) {
			gameObject.SendMessage (methodName, value);
		}
	}

	public class Behaviour : Component {
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour {
		internal bool started;

		public void StartCoroutine (IEnumerator routine) {
			Host.StartCoroutine (this, routine);
		}
	}

	public class Transform : Component {
		public Vector3 position;
		public Vector3 localScale = Vector3.one;
		public Transform parent;
	}
}
