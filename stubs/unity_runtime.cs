// Stand-in for the Unity engine (not Unity itself): time, saved preferences, scene loading and the
// frame loop that plays the engine's part, with the members the scripts in src/ call and the few
// host-side ones (lowercase names) that the example uses to drive them.
using System.Collections.Generic;
using System.Linq;
using UnityEngine.SceneManagement;

namespace UnityEngine {

	public static class Time {
		public static float deltaTime;
		public static float timeScale = 1;
		/// <summary>Host side: game time, the sum of deltaTime, that Invoke counts in.</summary>
		internal static float now;
	}

	/// <summary>Kept in memory for the life of the process.</summary>
	public static class PlayerPrefs {
		/// <summary>Host side: every saved key and value.</summary>
		public static readonly SortedDictionary<string, float> saved = new SortedDictionary<string, float>();

		public static bool HasKey(string key) {
			return saved.ContainsKey(key);
		}

		public static float GetFloat(string key) {
			float value;
			return saved.TryGetValue(key, out value) ? value : 0;
		}

		public static void SetFloat(string key, float value) {
			saved[key] = value;
		}

		public static void DeleteAll() {
			saved.Clear();
		}
	}

	public class AsyncOperation {
		public bool isDone;
		/// <summary>Host side: the scene index asked for.</summary>
		public int level;
	}

	public static class Application {
		/// <summary>Host side: every scene load asked for, in order; the host loads the unfinished ones.</summary>
		public static readonly List<AsyncOperation> level_requests = new List<AsyncOperation>();
		/// <summary>Host side: the last URL opened (there is no store here).</summary>
		public static string opened_url;

		public static AsyncOperation LoadLevelAsync(int index) {
			AsyncOperation load = new AsyncOperation { level = index };
			level_requests.Add(load);
			return load;
		}

		public static void OpenURL(string url) {
			opened_url = url;
		}
	}
}

namespace UnityEngine.SceneManagement {

	/// <summary>
	/// Host side: the running scene and the frame loop that sends the engine's messages to it.
	/// </summary>
	public static class SceneManager {
		public static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<GameObject> doomed = new List<GameObject>();

		/// <summary>
		/// One frame: Start once before a component's first Update, then Update, due Invokes and
		/// coroutine steps, then one GUI pass; Destroyed objects leave at the end. Inactive objects
		/// and disabled components are skipped.
		/// </summary>
		public static void run_frame(float seconds) {
			Time.deltaTime = seconds * Time.timeScale;
			Time.now += Time.deltaTime;
			List<MonoBehaviour> scripts = objects.SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();
			foreach (MonoBehaviour script in scripts.Where(s => running(s) && !s.started)) {
				script.started = true;
				script.send("Start");
			}
			scripts = scripts.Where(s => s.started).ToList();
			send_all(scripts, s => s.send("Update"));
			send_all(scripts, s => s.step());
			GUI.calls.Clear();
			send_all(scripts, s => s.send("OnGUI"));
			GUI.click = null;
			objects.RemoveAll(o => doomed.Contains(o));
			doomed.Clear();
		}

		static bool running(MonoBehaviour script) {
			return script.enabled && script.gameObject.active;
		}

		static void send_all(List<MonoBehaviour> scripts, System.Action<MonoBehaviour> message) {
			foreach (MonoBehaviour script in scripts) {
				if (running(script)) {
					message(script);
				}
			}
		}

		/// <summary>A trigger event reaches every component on the zone's object.</summary>
		public static void trigger(GameObject zone, Collider other, bool enter) {
			foreach (Component component in zone.components.ToList()) {
				component.send(enter ? "OnTriggerEnter" : "OnTriggerExit", other);
			}
		}
	}
}
