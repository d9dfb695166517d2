using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// The engine stand-in and the game keep static state, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Plays the game as the start does: the example's scenes and commands, from a new launch.
/// </summary>
public class play {
	protected game_host host;

	protected garage_scene scene {
		get { return host.scene; }
	}

	/// <summary>A new launch with MONEY CRYSTALS HEALTH [ru], stepped into the garage scene.</summary>
	protected void start(params string[] args) {
		host = new game_host(args, TextWriter.Null);
		UnityEngine.Random.InitState(1);
		while (scene == null) {
			host.wait(game_host.frame);
		}
		host.wait(game_host.frame);
	}

	protected void run(params string[] lines) {
		foreach (string line in lines) {
			host.run(line);
		}
	}

	/// <summary>A click in the next GUI pass, then one more pass that shows its result.</summary>
	protected void click(float x, float y) {
		run("click " + x + " " + y, "wait 0.04");
	}

	protected static bool drawn(string kind, string text) {
		return GUI.calls.Any(c => c.kind == kind && c.text == text);
	}

	protected static bool button_at(float x, float y) {
		return GUI.calls.Any(c => c.kind == "button" && c.rect.Contains(new Vector3(x, y, 0)));
	}

	protected static GameObject find(string name) {
		return SceneManager.objects.FirstOrDefault(o => o.name == name);
	}

	protected static string text(string name) {
		return find(name).GetComponent<UnityEngine.UI.Text>().text;
	}

	protected static float saved(string key) {
		Assert.True(PlayerPrefs.HasKey(key), key + " is not saved");
		return PlayerPrefs.GetFloat(key);
	}
}
