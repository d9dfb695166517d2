/*
 * Exercises the four shop zones, each opened by an enter command for car01 and drawn as
 * immediate-mode GUI whose calls are recorded in GUI.calls. Clicks land at screen points and buy
 * with money or crystals; each purchase changes the car and saves a key prefixed car01_, and a
 * relaunch reads those keys back.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

/// <summary>The four garage shops: paint, tuning, tyres and upgrades.</summary>
public class shop_tests : play {
	static readonly string[] zones = { "paint", "tuning", "tyres", "upgrades" };

	[Fact]
	public void paint_shop_heals_sells_colours_and_marks_the_installed_one() {
		start("1000", "5", "50");
		color_change paint = scene.zones["paint"].GetComponent<color_change>();
		// A second in the paint zone raises health from 50 to 51.5, so repair runs while the shop
		// is open.
		run("enter paint", "wait 1");
		Assert.Equal(51.5, car_live.health, 0.01);
		Assert.True(drawn("label", "Painting"));
		// Red costs 150 money (1000 → 850) and saves level 1. Blue costs 1 crystal (5 → 4) and
		// saves level 2.
		click(420, 290);
		Assert.Equal(850, money.money1);
		Assert.Equal(paint.redcolor, scene.body.color);
		Assert.Equal(1, saved("car01_colorLVL"));
		Assert.True(rotator_reclam.reclam_on_easy);
		click(530, 390);
		Assert.Equal(4, money.crystal1);
		Assert.Equal(paint.bluecolor, scene.body.color);
		Assert.Equal(2, saved("car01_colorLVL"));
		// The installed marker covers the installed colour's row from x 290 to 630, so no button
		// is drawn under it. The red button stays.
		Assert.Contains(GUI.calls, c => c.text == "GUIAS_installed" && c.rect.Equals(new Rect(290, 360, 340, 80)));
		Assert.False(button_at(420, 390));
		Assert.True(button_at(420, 290));
	}

	[Fact]
	public void tuning_shop_fits_parts_and_removes_them_for_free() {
		start("5000", "20", "100");
		tuning_change tuning = scene.zones["tuning"].GetComponent<tuning_change>();
		run("enter tuning", "wait 0.02");
		// Traced from the balances: car01_spoiler costs 1000 money (5000 → 4000) and car01_air
		// costs 4 crystals (20 → 16). The three truba parts cost 750 money (→ 3250), and tonirovka
		// costs 3 crystals (→ 13).
		click(440, 335);
		Assert.True(find("car01_spoiler").active);
		Assert.Equal(4000, money.money1);
		Assert.Equal(1, saved("car01_spoilerLVL"));
		Assert.True(drawn("label", "Remove"));
		click(550, 498);
		Assert.True(find("car01_air").active);
		Assert.Equal(16, money.crystal1);
		click(797, 335);
		Assert.True(new string[] { "car01_truba", "car01_truba_ex", "car01_truba_ex2" }.All(part => find(part).active));
		Assert.Equal(3250, money.money1);
		click(905, 498);
		Assert.Equal(tuning.tonirovka, scene.window.color);
		Assert.Equal(13, money.crystal1);
		Assert.Equal(1, saved("car01_windowLVL"));
		// Clicking a fitted part removes it with no charge and saves level 0.
		click(440, 335);
		Assert.False(find("car01_spoiler").active);
		Assert.Equal(3250, money.money1);
		Assert.Equal(0, saved("car01_spoilerLVL"));
	}

	[Fact]
	public void tyre_shop_sets_the_suspension_and_the_wheel_set() {
		start("5000", "20", "100");
		RCCCarControllerV2 car = scene.controller;
		Transform holder = find("car01_wheelcol").transform;
		run("enter tyres", "wait 0.02");
		// The wheel holder starts at y 0.24. The money option costs 200 and sets 0.06 at level 1;
		// the crystal option costs 1 and sets 0.34 at level 2.
		click(300, 405);
		Assert.Equal(0.06f, holder.localPosition.y);
		Assert.Equal(1, saved("car01_TransLVL"));
		Assert.Equal(4800, money.money1);
		Assert.Contains(GUI.calls, c => c.text == "GUIAS_installed" && c.rect.Equals(new Rect(290, 385, 340, 80)));
		click(535, 475);
		Assert.Equal(0.34f, holder.localPosition.y);
		Assert.Equal(2, saved("car01_TransLVL"));
		Assert.Equal(19, money.crystal1);
		// Wheel set 1 costs 500 money (4800 → 4300) and shows car01wheel2. Set 2 costs 7 crystals
		// (19 → 12) and swaps in the second transforms.
		click(755, 365);
		Assert.Same(car.FLWheelTransform1, car.FrontLeftWheelTransform);
		Assert.Same(car.RRWheelTransform1, car.RearRightWheelTransform);
		Assert.Equal(new bool[] { false, true, false }, new string[] { "car01wheel1", "car01wheel2", "car01wheel3" }.Select(w => find(w).active));
		Assert.Equal(1, saved("car01_WheelLVL"));
		Assert.Equal(4300, money.money1);
		click(900, 465);
		Assert.Same(car.FRWheelTransform2, car.FrontRightWheelTransform);
		Assert.Same(car.RLWheelTransform2, car.RearLeftWheelTransform);
		Assert.True(find("car01wheel3").active);
		Assert.Equal(12, money.crystal1);
	}

	[Fact]
	public void upgrade_shop_raises_engine_speed_and_fuel_and_switches_control() {
		start("5000", "20", "100");
		RCCCarControllerV2 car = scene.controller;
		run("enter upgrades", "wait 0.02");
		// Money buys engine level 1 for 400 (torque 1800). The crystal button then buys level 2
		// for 3, and the two green marks show that both buttons share one level.
		click(440, 335);
		Assert.Equal(1800, car.engineTorque);
		Assert.Equal(4600, money.money1);
		Assert.Equal(1, saved("car01_engineLVL"));
		click(550, 335);
		Assert.Equal(2100, car.engineTorque);
		Assert.Equal(17, money.crystal1);
		Assert.Equal(2, GUI.calls.Count(c => c.text == "GUIAS_green" && c.rect.y == 353 && c.rect.x < 640));
		click(440, 498);
		// Speed costs 350 (4600 → 4250). Fuel costs 300 (→ 3950), refills Benzin to 100 and sets
		// both rate fields.
		Assert.Equal(175, car.maxspeed);
		Assert.Equal(4250, money.money1);
		Assert.Equal(1, saved("car01_speedLVL"));
		car.Benzin = 20;
		click(797, 335);
		Assert.Equal(100, car.Benzin);
		Assert.Equal(2 * 0.9f, car.Benzin_rate_gear);
		Assert.Equal(0.5f * 0.85f, car.Benzin_rate_wait);
		Assert.Equal(3950, money.money1);
		Assert.Equal(1, saved("car01_benzinLVL"));
		click(797, 470);
		// The control option toggles steeringWheelControl: the label reads BUTTONS while it is on
		// and STEERING while it is off.
		Assert.True(car.steeringWheelControl);
		Assert.True(drawn("label", "BUTTONS"));
		Assert.Equal(1, saved("car01_controlLVL"));
		click(797, 470);
		Assert.False(car.steeringWheelControl);
		Assert.True(drawn("label", "STEERING"));
	}

	[Fact]
	public void upgrades_stop_at_level_4_with_max() {
		start("5000", "20", "100");
		run("enter upgrades", "wait 0.02");
		// Crystal prices run 2, 3, 5, 7 over the four levels, 17 in all. At level 4 the label
		// reads MAX, the crystal button is gone and the money button buys nothing.
		for (int level = 1; level <= 4; level++) {
			click(550, 335);
		}
		Assert.Equal(2800, scene.controller.engineTorque);
		Assert.Equal(20 - 2 - 3 - 5 - 7, money.crystal1);
		Assert.True(drawn("label", "MAX"));
		Assert.Equal(4, GUI.calls.Count(c => c.text == "GUIAS_green" && c.rect.y == 353 && c.rect.x < 640));
		Assert.False(button_at(550, 335));
		click(440, 335);
		Assert.Equal(5000, money.money1);
		Assert.Equal(4, saved("car01_engineLVL"));
	}

	[Fact]
	public void shops_open_only_for_car01_and_close_when_it_leaves() {
		start("1000", "5", "100");
		// A collider other than car01 neither opens a shop on entering nor closes an open one on
		// leaving; only the exit command closes it.
		Collider rock = new GameObject("rock").AddComponent<Collider>();
		foreach (string zone in zones) {
			SceneManager.trigger(scene.zones[zone], rock, true);
			run("wait 0.02");
			Assert.False(drawn("texture", "GUIAS_main"), zone);
			run("enter " + zone, "wait 0.02");
			SceneManager.trigger(scene.zones[zone], rock, false);
			run("wait 0.02");
			Assert.True(drawn("texture", "GUIAS_main"), zone);
			run("exit " + zone, "wait 0.02");
			Assert.False(drawn("texture", "GUIAS_main"), zone);
		}
	}

	[Fact]
	public void repair_stops_at_100_in_every_shop() {
		start("1000", "5", "99.99");
		foreach (string zone in zones) {
			// Health is reset before each zone, and after a second of repair it must sit at 100
			// within a small tolerance.
			car_live.health = 99.99f;
			run("enter " + zone, "wait 1", "exit " + zone);
			Assert.InRange(car_live.health, 100, 100.03f);
		}
	}

	[Fact]
	public void too_little_balance_changes_nothing_in_any_shop() {
		start("100", "0", "100");
		Color paint = scene.body.color;
		// Coordinates come in x, y pairs, one pair per entry of zone_of_click, so entry i clicks
		// at clicks[2i], clicks[2i+1] inside that zone.
		float[] clicks = { 420, 290, 530, 290, 440, 335, 550, 335, 797, 498, 905, 498, 300, 405, 535, 475, 755, 365, 900, 465, 440, 335, 550, 335, 440, 498, 797, 335, 905, 335 };
		string[] zone_of_click = { "paint", "paint", "tuning", "tuning", "tuning", "tuning", "tyres", "tyres", "tyres", "tyres", "upgrades", "upgrades", "upgrades", "upgrades", "upgrades" };
		for (int i = 0; i < zone_of_click.Length; i++) {
			run("enter " + zone_of_click[i], "wait 0.02");
			click(clicks[2 * i], clicks[2 * i + 1]);
			run("exit " + zone_of_click[i]);
		}
		// With 100 money and no crystals every option is refused: balances, paint, parts, holder
		// height and torque keep their start values, and no car01_ key is saved.
		Assert.Equal(100, money.money1);
		Assert.Equal(0, money.crystal1);
		Assert.False(rotator_reclam.reclam_on_easy);
		Assert.Equal(paint, scene.body.color);
		Assert.False(find("car01_spoiler").active);
		Assert.Equal(0.24f, find("car01_wheelcol").transform.localPosition.y);
		Assert.Equal(1500, scene.controller.engineTorque);
		Assert.DoesNotContain(PlayerPrefs.saved.Keys, key => key.StartsWith("car01_"));
	}

	[Fact]
	public void saved_shop_choices_are_restored_at_the_next_launch() {
		start("5000", "20", "100");
		run("enter paint", "wait 0.02");
		click(775, 490);
		run("exit paint", "enter tuning", "wait 0.02");
		click(797, 335);
		click(797, 498);
		run("exit tuning", "enter tyres", "wait 0.02");
		click(300, 475);
		click(755, 465);
		run("exit tyres", "enter upgrades", "wait 0.02");
		click(797, 335);
		click(797, 470);
		// Restart keeps PlayerPrefs, so the choices made above must come back on the relaunched
		// car and in the shop panels.
		run("restart", "wait 0.02");
		Assert.Equal(scene.zones["paint"].GetComponent<color_change>().blackcolor, scene.body.color);
		Assert.True(find("car01_truba_ex2").active);
		Assert.False(find("car01_spoiler").active);
		Assert.Equal(scene.zones["tuning"].GetComponent<tuning_change>().tonirovka, scene.window.color);
		Assert.Equal(0.34f, find("car01_wheelcol").transform.localPosition.y);
		Assert.Equal(2 * 0.9f, scene.controller.Benzin_rate_gear);
		Assert.True(scene.controller.steeringWheelControl);
		run("enter tyres", "wait 0.02");
		Assert.Contains(GUI.calls, c => c.text == "GUIAS_installed" && c.rect.Equals(new Rect(640, 440, 340, 80)));
		run("exit tyres", "enter upgrades", "wait 0.02");
		Assert.True(drawn("label", "650"));
		Assert.True(drawn("label", "BUTTONS"));
	}

	[Fact]
	public void shops_speak_russian_with_ru() {
		// The fourth argument "ru" switches shop labels and the installed texture to their Russian
		// versions.
		start("1000", "5", "100", "ru");
		run("enter paint", "wait 0.02");
		click(420, 290);
		Assert.True(drawn("label", "Покраска"));
		Assert.True(drawn("texture", "GUIAS_installed_ru"));
		run("exit paint", "enter tuning", "wait 0.02");
		Assert.True(drawn("label", "Тюнинг"));
		run("exit tuning", "enter tyres", "wait 0.02");
		Assert.True(drawn("label", "Шиномонтаж"));
		Assert.True(drawn("texture", "GUIAS_installed_ru"));
		run("exit tyres", "enter upgrades", "wait 0.02");
		Assert.True(drawn("label", "РУЛЕВОЕ"));
	}
}
