/*
 * Builds the objects of the game's two scenes: build_splash makes scene 0's splash, a GUITexture
 * with loadlevel, and the constructor makes scene 1, which holds car01 with its controller and
 * evacuation, the camera, four trigger zones with their shop scripts, the garage menu and the
 * icon. Each GameObject joins SceneManager.objects as it is created, and the host clears that list
 * before each build. Scripts are wired by hand first, numbered values go in by reflection, and
 * fill_unset_fields runs last.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// The game's two scenes, built as the Unity scenes would hold them (scenes are not written as
/// files): scene 0 is the splash, scene 1 the garage with car01, its shops and menu.
/// </summary>
public class garage_scene {
	public GameObject car01;
	public RCCCarControllerV2 controller;
	public evacuation evac;
	public GameObject camera;
	public Dictionary<string, GameObject> zones = new Dictionary<string, GameObject>();
	public menugarage menu;
	public GameObject icon;
	/// <summary>
	/// Both color_change and menugarage get this one material as car01mat, so a color either writes
	/// shows in the host's paint line; it starts orange, RGBA(1, 0.5, 0, 1).
	/// </summary>
	public Material body = new Material { name = "car01mat", color = new Color(1f, 0.5f, 0f) };
	public Material window = new Material { name = "car01_windowmat" };

	public static void build_splash() {
		GameObject splash = new GameObject("splash");
		splash.AddComponent<GUITexture>().color = new Color(1, 1, 1, 0);
		splash.AddComponent<loadlevel>();
		fill_unset_fields();
	}

	public garage_scene() {
		car01 = new GameObject("car01") { tag = "car01" };
		car01.transform.position = new Vector3(616.5f, 1.5f, -800f);
		car01.AddComponent<Collider>();
		car01.AddComponent<AudioSource>();
		controller = car01.AddComponent<RCCCarControllerV2>();
		controller.engineTorque = 1500;
		controller.maxspeed = 160;
		controller.Benzin = 60;
		controller.Benzin_rate_gear = 2;
		controller.Benzin_rate_wait = 0.5f;
		controller.canControl = true;
		controller.mobileController = true;
		// Makes the twelve transforms FLWheelTransform0 to RRWheelTransform2 by reflection; corner
		// RL and set 2 give RLWheelTransform2, and a name the controller lacks makes GetField
		// return null, so SetValue throws.
		foreach (string corner in new string[] { "FL", "FR", "RL", "RR" }) {
			for (int set = 0; set < 3; set++) {
				typeof(RCCCarControllerV2).GetField(corner + "WheelTransform" + set).SetValue(controller, new GameObject(corner + "WheelTransform" + set).transform);
			}
		}
		controller.FrontLeftWheelTransform = controller.FLWheelTransform0;
		controller.FrontRightWheelTransform = controller.FRWheelTransform0;
		controller.RearLeftWheelTransform = controller.RLWheelTransform0;
		controller.RearRightWheelTransform = controller.RRWheelTransform0;
		evac = car01.AddComponent<evacuation>();
		evac.button_evacuator = new GameObject("button_evacuator");
		GameObject spoiler = new GameObject("car01_spoiler");
		GameObject truba = new GameObject("car01_truba");
		GameObject truba_ex = new GameObject("car01_truba_ex");
		GameObject truba_ex2 = new GameObject("car01_truba_ex2");
		GameObject air = new GameObject("car01_air");
		GameObject[] wheels = { new GameObject("car01wheel1"), new GameObject("car01wheel2"), new GameObject("car01wheel3") };
		GameObject wheelcol = new GameObject("car01_wheelcol");
		wheelcol.transform.localPosition = new Vector3(0, 0.24f, 0.169f);

		camera = new GameObject("camera");
		camera.AddComponent<RCCCamManager>().target = car01;

		// Each zone is stored in zones under its name, where the host's enter and exit commands
		// look it up; a trigger reaches every component on it.
		color_change paint = zone("paint").AddComponent<color_change>();
		paint.car01 = car01;
		paint.car01mat = body;
		paint.redcolor = new Color(0.8f, 0.1f, 0.1f);
		paint.bluecolor = new Color(0.1f, 0.25f, 0.8f);
		paint.greencolor = new Color(0.1f, 0.6f, 0.2f);
		paint.whitecolor = new Color(0.95f, 0.95f, 0.95f);
		paint.graycolor = new Color(0.5f, 0.5f, 0.5f);
		paint.blackcolor = new Color(0.05f, 0.05f, 0.05f);

		tuning_change tuning = zone("tuning").AddComponent<tuning_change>();
		tuning.car01 = car01;
		tuning.car01_spoiler = spoiler;
		tuning.car01_truba = truba;
		tuning.car01_truba_ex = truba_ex;
		tuning.car01_truba_ex2 = truba_ex2;
		tuning.car01_air = air;
		tuning.car01_windowmat = window;
		tuning.akvarium = new Color(0.7f, 0.85f, 0.9f, 0.3f);
		tuning.tonirovka = new Color(0.05f, 0.05f, 0.05f, 0.85f);

		trans_change tyres = zone("tyres").AddComponent<trans_change>();
		tyres.car01 = car01;
		tyres.car01_wheelcol = wheelcol;
		tyres.car01wheel1 = wheels[0];
		tyres.car01wheel2 = wheels[1];
		tyres.car01wheel3 = wheels[2];
		tyres.wheelcol_up = 0.06f;
		tyres.wheelcol_down = 0.34f;

		upgrade_change upgrades = zone("upgrades").AddComponent<upgrade_change>();
		upgrades.car01 = car01;
		// Fills engine0lvl to engine4lvl; level 0, 1500, equals the controller's starting
		// engineTorque, as 160 below equals its maxspeed.
		set_levels(upgrades, "engine{0}lvl", 1500, 1800, 2100, 2400, 2800);
		set_levels(upgrades, "speed{0}lvl", 160, 175, 190, 205, 220);
		set_levels(upgrades, "benzin{0}lvl", 1, 0.9f, 0.8f, 0.7f, 0.6f);
		set_levels(upgrades, "benzinw{0}lvl", 1, 0.85f, 0.7f, 0.55f, 0.4f);

		GameObject garage_menu = new GameObject("garage_menu");
		garage_menu.AddComponent<AudioSource>();
		menu = garage_menu.AddComponent<menugarage>();
		menu.car01 = car01;
		menu.camera = camera;
		menu.wheels0 = wheels[0];
		menu.wheels1 = wheels[1];
		menu.wheels2 = wheels[2];
		menu.car01mat = body;
		set_levels(menu, "EngineTorqueLvl_{0}", 1500, 1700, 1900, 2100);
		set_levels(menu, "MaxSpeedLvl_{0}", 160, 170, 180, 190);
		// Starts hidden; its panel_ name puts it among the shown lines of the host's screen.
		menu.panel_please_rate = new GameObject("panel_please_rate") { active = false };

		icon = new GameObject("icon");
		icon.transform.position = new Vector3(640f, 10f, -840f);
		icon.AddComponent<ico_lookrotation>().target = car01.transform;

		new GameObject("hit_effect").AddComponent<hit_effect_destroy>();

		// Must stay last: it fills only fields still null, so run earlier it would make fillers
		// that the wiring above then replaces, leaving them as stray objects in the scene.
		fill_unset_fields();
	}

	GameObject zone(string name) {
		zones[name] = new GameObject(name);
		return zones[name];
	}

	/// <summary>Sets the inspector values of one numbered field family, level 0 first.</summary>
	static void set_levels(object script, string field, params float[] values) {
		for (int level = 0; level < values.Length; level++) {
			script.GetType().GetField(string.Format(field, level)).SetValue(script, values[level]);
		}
	}

	/// <summary>
	/// Object, text and art fields that only need to exist: each unset one gets a new object named
	/// after the field (blank art stands in for the game's).
	/// </summary>
	static void fill_unset_fields() {
		// ToList takes the scripts before the loop, because make adds GameObjects to
		// SceneManager.objects, and changing that list during a live enumeration would throw.
		foreach (MonoBehaviour script in SceneManager.objects.SelectMany(o => o.GetComponents<MonoBehaviour>()).ToList()) {
			foreach (FieldInfo field in script.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance)) {
				if (typeof(UnityEngine.Object).IsAssignableFrom(field.FieldType) && field.GetValue(script) == null) {
					field.SetValue(script, make(field.FieldType, field.Name));
				}
			}
		}
	}

	/// <summary>
	/// GameObject, Transform and Text each get a new GameObject named after the field; any other
	/// type is built by its parameterless constructor and given that name, so a Texture2D field
	/// yields a blank texture whose name GUI records.
	/// </summary>
	static object make(System.Type type, string name) {
		if (type == typeof(GameObject)) {
			return new GameObject(name);
		}
		if (type == typeof(Transform)) {
			return new GameObject(name).transform;
		}
		if (type == typeof(Text)) {
			return new GameObject(name).AddComponent<Text>();
		}
		UnityEngine.Object asset = (UnityEngine.Object)System.Activator.CreateInstance(type);
		asset.name = name;
		return asset;
	}
}
