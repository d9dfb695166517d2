/*
 * Checks timed scene behaviour: the splash fade and its scene request, the short-lived hit effect,
 * the icon turned toward car01, and the tow-back button with its cooldown. Two tests build the
 * host directly so they can watch from the first frame of the launch.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The splash, the hit effect, the icon and the tow-back button.</summary>
public class scene_tests : play {
	[Fact]
	public void splash_fades_in_and_out_then_asks_for_scene_1_once() {
		host = new game_host(new string[] { "0", "0", "100" }, TextWriter.Null);
		GUITexture image = find("splash").GetComponent<GUITexture>();
		host.wait(1);
		// Alpha reads 0.7 one second in and 1 − 0.8 × 0.4 = 0.68 at 2.4 s.
		Assert.Equal(0.7, image.color.a, 0.01);
		host.wait(1.4f);
		Assert.Equal(1 - 0.8 * 0.4, image.color.a, 0.02);
		int frames = 120;
		// Steps frame by frame until the first scene request, checking that the loading label is
		// never drawn before it. The frame count is then held to a narrow range.
		while (Application.level_requests.Count == 0) {
			Assert.DoesNotContain(GUI.calls, c => c.text == "LOADING . . .");
			host.wait(game_host.frame);
			frames++;
		}
		Assert.InRange(frames * game_host.frame, 3.5f, 3.54f);
		gui_call loading = GUI.calls.Single(c => c.text == "LOADING . . .");
		Assert.Equal(new Rect(1280 - 210, 720 - 40, 300, 50), loading.rect);
		Assert.Equal(Color.white, loading.color);
		Assert.NotNull(scene);
		// A further second brings no second request.
		host.wait(1);
		Assert.Single(Application.level_requests);
	}

	[Fact]
	public void hit_effect_is_gone_after_0_3_seconds() {
		host = new game_host(new string[] { "0", "0", "100" }, TextWriter.Null);
		while (scene == null) {
			host.wait(game_host.frame);
		}
		// Its Start runs in the first frame of the scene.
		host.wait(0.22f);
		// The effect still exists at 0.22 s and is gone by 0.34 s.
		Assert.NotNull(find("hit_effect"));
		host.wait(0.12f);
		Assert.Null(find("hit_effect"));
	}

	[Fact]
	public void icon_faces_car01_and_follows_it() {
		start("0", "0", "100");
		assert_icon_faces_car01();
		run("press button_evac", "wait 0.02");
		assert_icon_faces_car01();
	}

	void assert_icon_faces_car01() {
		Vector3 to_car = scene.car01.transform.position - scene.icon.transform.position;
		Vector3 forward = scene.icon.transform.forward;
		Assert.Equal(to_car.x / to_car.magnitude, forward.x, 0.001);
		Assert.Equal(to_car.y / to_car.magnitude, forward.y, 0.001);
		Assert.Equal(to_car.z / to_car.magnitude, forward.z, 0.001);
	}

	[Fact]
	public void tow_back_moves_the_car_once_per_cooldown() {
		start("0", "0", "100");
		GameObject button = scene.evac.button_evacuator;
		Transform car = scene.car01.transform;
		Assert.True(button.active);
		// The first tow plays the click sound, raises reclam_on_easy and puts car01 at a fixed
		// pose, then hides the button.
		run("press button_evac", "wait 0.02");
		Assert.Equal("click", scene.car01.GetComponent<AudioSource>().played.Single().name);
		Assert.True(rotator_reclam.reclam_on_easy);
		Assert.Equal(new Vector3(780f, 1.5f, -870.2f), car.position);
		Assert.Equal(Quaternion.Euler(0, -38, 0), car.rotation);
		Assert.False(button.active);
		car.position = new Vector3(700, 1.5f, -800);
		// A press during the cooldown moves nothing, even 100 s later. The button is back by 119
		// s, and the next press tows to x 780 again.
		run("press button_evac", "wait 100");
		Assert.Equal(700, car.position.x);
		Assert.False(button.active);
		run("wait 19");
		Assert.True(button.active);
		run("press button_evac");
		Assert.Equal(780, car.position.x);
	}

	[Fact]
	public void battle_mode_only_raises_the_easy_ad_flag() {
		start("0", "0", "100");
		run("press button_back", "wait 0.02");
		// With battle_no_garage set, towing and garage entry only raise the easy flag: the car
		// stays put, reloadtime stays 0 and the garage UI stays closed.
		menugarage.battle_no_garage = true;
		Vector3 at = scene.car01.transform.position;
		run("press button_evac", "press button_garage_enter", "wait 0.02");
		Assert.True(rotator_reclam.reclam_on_easy);
		Assert.Equal(at, scene.car01.transform.position);
		Assert.Equal(0, scene.evac.reloadtime);
		Assert.True(find("ui_game").active);
		Assert.False(find("ui_garage").active);
	}
}
