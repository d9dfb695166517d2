// Stand-in for the Unity engine (not Unity itself): the object model that the scripts in src/ use,
// GameObject, its components and the engine's messages, with only the members they call. The frame
// loop that drives it is in unity_runtime.cs (SceneManager).
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine {

	public class Object {
		public string name;

		/// <summary>
		/// Adds a copy of a GameObject to the running scene, named "NAME(Clone)". The copy has no
		/// components but its Transform.
		/// </summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) {
			GameObject source = (GameObject)original;
			GameObject copy = new GameObject(source.name + "(Clone)");
			copy.tag = source.tag;
			copy.active = source.active;
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			return copy;
		}

		/// <summary>
		/// The object leaves the scene at the end of the frame.
		/// </summary>
		public static void Destroy(Object obj) {
			SceneManager.doomed.Add((GameObject)obj);
		}

		public override string ToString() {
			return name;
		}
	}

	public class GameObject : Object {
		public string tag = "Untagged";
		/// <summary>The one active state; SetActive writes it too. There is no parenting.</summary>
		public bool active = true;
		internal readonly List<Component> components = new List<Component>();

		/// <summary>A new GameObject belongs to the running scene.</summary>
		public GameObject(string name) {
			this.name = name;
			AddComponent<Transform>();
			SceneManager.objects.Add(this);
		}

		public Transform transform {
			get { return GetComponent<Transform>(); }
		}

		public void SetActive(bool value) {
			active = value;
		}

		public T AddComponent<T>() where T : Component, new() {
			T component = new T();
			component.gameObject = this;
			component.name = name;
			components.Add(component);
			return component;
		}

		public T GetComponent<T>() {
			return components.OfType<T>().FirstOrDefault();
		}

		public T[] GetComponents<T>() {
			return components.OfType<T>().ToArray();
		}
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }

		public Transform transform {
			get { return gameObject.transform; }
		}

		public T GetComponent<T>() {
			return gameObject.GetComponent<T>();
		}

		public bool CompareTag(string tag) {
			return gameObject.tag == tag;
		}

		/// <summary>
		/// Calls the engine message of that name, public or private, when this component has it.
		/// </summary>
		internal object send(string message, params object[] args) {
			MethodInfo method = GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			return method == null ? null : method.Invoke(this, BindingFlags.DoNotWrapExceptions, null, args, null);
		}
	}

	/// <summary>
	/// No parenting: local and world position and rotation are the same.
	/// </summary>
	public class Transform : Component {
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;

		public Vector3 localPosition {
			get { return position; }
			set { position = value; }
		}

		public Quaternion localRotation {
			get { return rotation; }
			set { rotation = value; }
		}

		public Vector3 forward {
			get { return rotation * new Vector3(0, 0, 1); }
		}

		/// <summary>
		/// Turns the forward axis (0,0,1) toward the target, keeping the world's up.
		/// </summary>
		public void LookAt(Transform target) {
			Vector3 direction = target.position - position;
			float length = direction.magnitude;
			if (length == 0) {
				return;
			}
			float pitch = -System.MathF.Asin(direction.y / length) * Mathf.Rad2Deg;
			float yaw = System.MathF.Atan2(direction.x, direction.z) * Mathf.Rad2Deg;
			rotation = Quaternion.Euler(pitch, yaw, 0);
		}
	}

	public class Behaviour : Component {
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour {
		internal bool started;
		internal readonly List<KeyValuePair<string, float>> invokes = new List<KeyValuePair<string, float>>();
		internal readonly List<IEnumerator> coroutines = new List<IEnumerator>();

		/// <summary>Calls the method after that much game time.</summary>
		public void Invoke(string methodName, float time) {
			invokes.Add(new KeyValuePair<string, float>(methodName, Time.now + time));
		}

		/// <summary>
		/// Runs the named IEnumerator method at once up to its first yield; the frame loop does
		/// one step a frame after that.
		/// </summary>
		public void StartCoroutine(string methodName) {
			IEnumerator routine = (IEnumerator)send(methodName);
			if (routine.MoveNext()) {
				coroutines.Add(routine);
			}
		}

		/// <summary>Due Invokes, then one step of each coroutine not waiting on a load.</summary>
		internal void step() {
			List<KeyValuePair<string, float>> due = invokes.Where(i => i.Value <= Time.now).ToList();
			invokes.RemoveAll(i => i.Value <= Time.now);
			foreach (KeyValuePair<string, float> call in due) {
				send(call.Key);
			}
			foreach (IEnumerator routine in coroutines.ToList()) {
				AsyncOperation wait = routine.Current as AsyncOperation;
				if ((wait == null || wait.isDone) && !routine.MoveNext()) {
					coroutines.Remove(routine);
				}
			}
		}
	}

	public class Collider : Component {
	}

	public class AudioSource : Component {
		public AudioClip clip;
		/// <summary>Host side: every clip played, in order.</summary>
		public readonly List<AudioClip> played = new List<AudioClip>();

		public void Play() {
			played.Add(clip);
		}
	}

	public class GUITexture : Behaviour {
		public Color color;
	}

	public class Material : Object {
		public Color color;
	}

	public class Texture2D : Object {
	}

	public class Font : Object {
	}

	public class AudioClip : Object {
	}
}
