using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Plays the engine's part for the game: starts scene 0, loads scene 1 when the scripts ask for it,
/// runs frames and takes the commands of the start (wait, click, press, enter, exit, screen,
/// state, restart), printing after each step the state lines that it changed or removed.
/// </summary>
public class game_host {
	public const float frame = 0.02f;
	/// <summary>Objects whose shown state `state` prints: add-ons, wheels and lights.</summary>
	static readonly string[] shown = { "car01_spoiler", "car01_truba", "car01_truba_ex", "car01_truba_ex2", "car01_air", "car01wheel1", "car01wheel2", "car01wheel3", "wheels0garage", "wheels1garage", "wheels2garage", "migalka", "headlight_garage_1", "headlight_garage_2", "garage_light", "mobileControl" };

	public garage_scene scene;
	readonly float start_money;
	readonly float start_crystals;
	readonly float start_health;
	readonly bool russian;
	readonly TextWriter output;

	/// <summary>A new launch: MONEY CRYSTALS HEALTH [ru], empty PlayerPrefs, scene 0.</summary>
	public game_host(string[] args, TextWriter output) {
		CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
		start_money = float.Parse(args[0]);
		start_crystals = float.Parse(args[1]);
		start_health = float.Parse(args[2]);
		russian = args.Length > 3 && args[3] == "ru";
		this.output = output;
		PlayerPrefs.DeleteAll();
		Application.level_requests.Clear();
		launch();
		garage_scene.build_splash();
		output.WriteLine("scene 0 started");
	}

	/// <summary>What the rest of the game would have left, as at a new launch.</summary>
	void launch() {
		SceneManager.objects.Clear();
		scene = null;
		money.money1 = start_money;
		money.crystal1 = start_crystals;
		car_live.health = start_health;
		save.language_ru = russian;
		rotator_reclam.reclam_on_easy = false;
		rotator_reclam.reclam_on_hard = false;
		rotator_reclam.reclam_money_on = false;
		Time.timeScale = 1;
		Application.opened_url = null;
		GUI.click = null;
	}

	public void run(string line) {
		string[] words = line.Split(' ', System.StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0) {
			return;
		}
		List<string> before = state();
		try {
			switch (words[0]) {
				case "wait":
					wait(float.Parse(words[1]));
					break;
				case "click":
					GUI.click = new Vector3(float.Parse(words[1]), float.Parse(words[2]), 0);
					break;
				case "press":
					press(words[1]);
					break;
				case "enter":
				case "exit":
					if (scene == null) {
						output.WriteLine("no zone " + words[1] + " before scene 1");
						break;
					}
					SceneManager.trigger(scene.zones[words[1]], scene.car01.GetComponent<Collider>(), words[0] == "enter");
					break;
				case "screen":
					screen().ForEach(output.WriteLine);
					return;
				case "state":
					state().ForEach(output.WriteLine);
					return;
				case "restart":
					launch();
					load_garage();
					break;
				default:
					output.WriteLine("unknown command: " + line);
					return;
			}
		} catch (System.Exception e) when (e is System.FormatException || e is System.IndexOutOfRangeException || e is KeyNotFoundException) {
			output.WriteLine("cannot run: " + line);
			return;
		}
		List<string> after = state();
		foreach (string changed in after.Except(before)) {
			output.WriteLine("  " + changed);
		}
		foreach (string gone in before.Select(key).Except(after.Select(key))) {
			output.WriteLine("  gone: " + gone);
		}
	}

	/// <summary>What a state line is about: the part before ": ".</summary>
	static string key(string state_line) {
		return state_line.Substring(0, state_line.IndexOf(": "));
	}

	/// <summary>Frames of 0.02 s; a scene the scripts asked for is loaded after the frame.</summary>
	public void wait(float seconds) {
		for (int i = 0; i < System.Math.Round(seconds / frame); i++) {
			SceneManager.run_frame(frame);
			foreach (AsyncOperation load in Application.level_requests.Where(r => !r.isDone && r.level == 1)) {
				SceneManager.objects.Clear();
				load_garage();
				load.isDone = true;
			}
		}
	}

	void load_garage() {
		scene = new garage_scene();
		output.WriteLine("scene 1 loaded");
	}

	/// <summary>The UI button wired to that public method of menugarage or evacuation.</summary>
	void press(string method) {
		Component target = scene == null ? null : new Component[] { scene.menu, scene.evac }.FirstOrDefault(c => c.GetType().GetMethod(method) != null);
		if (target == null) {
			output.WriteLine("no button for " + method);
			return;
		}
		target.GetType().GetMethod(method).Invoke(target, BindingFlags.DoNotWrapExceptions, null, null, null);
	}

	/// <summary>The last GUI pass, the texts of active UI Text objects and which panels show.</summary>
	public List<string> screen() {
		List<string> lines = GUI.calls.Select(c => c.ToString()).ToList();
		foreach (GameObject o in SceneManager.objects) {
			Text text = o.GetComponent<Text>();
			if (text != null && o.active) {
				lines.Add("text " + o.name + ": " + text.text);
			}
			if (o.name.StartsWith("panel_") || o.name.StartsWith("ui_") || o.name == "button_evacuator") {
				lines.Add("shown " + o.name + ": " + o.active);
			}
		}
		return lines;
	}

	public List<string> state() {
		List<string> lines = new List<string> {
			"money: " + money.money1,
			"crystals: " + money.crystal1,
			"health: " + car_live.health.ToString("F2"),
			"ads: easy " + rotator_reclam.reclam_on_easy + ", hard " + rotator_reclam.reclam_on_hard + ", money " + rotator_reclam.reclam_money_on,
			"opened url: " + Application.opened_url,
			"timeScale: " + Time.timeScale,
			"scene loads asked: " + Application.level_requests.Count,
		};
		GameObject splash = SceneManager.objects.FirstOrDefault(o => o.name == "splash");
		if (splash != null) {
			lines.Add("splash alpha: " + splash.GetComponent<GUITexture>().color.a.ToString("F3"));
		}
		if (scene != null) {
			lines.Add("paint: " + scene.body.color);
			lines.Add("window: " + scene.window.color);
			lines.Add("car01 position: " + scene.car01.transform.position);
			lines.Add("car01 rotation: " + scene.car01.transform.rotation.eulerAngles);
			lines.Add("evacuation reloadtime: " + scene.evac.reloadtime.ToString("F2"));
			lines.Add("wheel holder: " + SceneManager.objects.First(o => o.name == "car01_wheelcol").transform.localPosition);
			lines.AddRange(SceneManager.objects.Where(o => shown.Contains(o.name)).Select(o => "shown " + o.name + ": " + o.active));
			lines.AddRange(fields("controller", scene.controller));
			RCCCamManager cam = scene.camera.GetComponent<RCCCamManager>();
			lines.AddRange(fields("camera manager", cam));
			lines.Add("camera manager enabled: " + cam.enabled);
			lines.Add("camera position: " + scene.camera.transform.position);
			lines.Add("icon rotation: " + scene.icon.transform.rotation.eulerAngles + ", forward " + scene.icon.transform.forward);
		}
		lines.AddRange(SceneManager.objects.GroupBy(o => o.name).Select(g => "alive " + g.Key + ": " + g.Count()));
		lines.AddRange(PlayerPrefs.saved.Select(p => "saved " + p.Key + ": " + p.Value));
		return lines;
	}

	/// <summary>The public fields of one script, but the numbered wheel sets that never change.</summary>
	static IEnumerable<string> fields(string prefix, Component component) {
		return component.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly).Where(f => !char.IsDigit(f.Name[^1])).Select(f => prefix + " " + f.Name + ": " + f.GetValue(component));
	}
}
