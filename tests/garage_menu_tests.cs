/*
 * Drives the garage menu through the play helpers: each test makes a new launch from money,
 * crystals and health arguments, sends press and wait commands, then checks UI objects and texts,
 * the car controller, the static balances and ad flags, and PlayerPrefs. Some tests set those
 * static fields directly to build a case.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

/// <summary>The garage menu's display and UI buttons.</summary>
public class garage_menu_tests : play {
	[Fact]
	public void garage_menu_restores_levels_and_shows_balance_levels_and_prices() {
		// The fractional part of the money is dropped on display: 1000.7 shows as "1000" in both
		// money texts below.
		start("1000.7", "5", "100");
		PlayerPrefs.SetFloat("EngineLVL", 2);
		PlayerPrefs.SetFloat("TransLVL", 1);
		PlayerPrefs.SetFloat("WheelLVL", 2);
		PlayerPrefs.SetFloat("killed_zombies", 7);
		run("restart", "wait 0.02");
		RCCCarControllerV2 car = scene.controller;
		// Torque grows by 200 per engine level from the 1500 seen with no upgrades: level 2 gives
		// 1500 + 2 × 200 = 1900, and the crystal test sees 1700 at level 1 and 2100 at level 3.
		Assert.Equal(1900, car.engineTorque);
		Assert.Equal(170, car.maxspeed);
		// Wheel level 2 selects the second alternate transforms, and each three-object group shows
		// only its object at zero-based index 2.
		Assert.Same(car.FLWheelTransform2, car.FrontLeftWheelTransform);
		Assert.Equal(new bool[] { false, false, true, false, false, true }, new string[] { "car01wheel1", "car01wheel2", "car01wheel3", "wheels0garage", "wheels1garage", "wheels2garage" }.Select(w => find(w).active));
		Assert.Equal("1000", text("money_text"));
		Assert.Equal("x 1000", text("money_menu_text"));
		Assert.Equal("5", text("crystal_text"));
		Assert.Equal("x 5", text("crystal_menu_text"));
		Assert.Equal("Bandits killed: 7", text("killmeter_text"));
		Assert.Equal("2", text("engine_lvl_text"));
		// Each price label reads one more than its level: 3 at engine level 2 and 2 at
		// transmission level 1. This matches the crystal cost of the next press in the upgrade
		// test.
		Assert.Equal("3", text("engine_price_text"));
		Assert.Equal("1", text("trans_lvl_text"));
		Assert.Equal("2", text("trans_price_text"));
		Assert.Equal("2", text("wheel_lvl_text"));
		// Level 2 is the wheel cap, so its price panel is hidden. The engine is still below its
		// cap of 3 and keeps its panel.
		Assert.False(find("panel_wheel_price").active);
		Assert.True(find("panel_engine_price").active);
		Assert.False(car.canControl);
		Assert.Same(find("cargarage"), scene.camera.GetComponent<RCCCamManager>().target);
	}

	[Fact]
	public void back_leaves_the_garage_and_enter_returns() {
		start("1000", "5", "100");
		RCCCarControllerV2 car = scene.controller;
		RCCCamManager cam = scene.camera.GetComponent<RCCCamManager>();
		// Leaving moves the camera to a fixed outdoor point and gives car01 control. Only the
		// second leave, after re-entering, raises reclam_on_hard.
		run("press button_back", "wait 0.02");
		Assert.Equal(new Vector3(610, 20, -851), scene.camera.transform.position);
		Assert.Same(scene.car01, cam.target);
		Assert.True(car.canControl && car.mobileController);
		Assert.True(find("ui_game").active);
		Assert.False(find("ui_garage").active);
		Assert.False(rotator_reclam.reclam_on_hard);
		// Each entry spawns one blackout clone, so the count is taken before pressing enter and
		// compared after.
		int blackouts = SceneManager.objects.Count(o => o.name == "blackout(Clone)");
		run("press button_garage_enter", "wait 0.02");
		Assert.Equal(blackouts + 1, SceneManager.objects.Count(o => o.name == "blackout(Clone)"));
		Assert.True(find("ui_garage").active);
		Assert.False(car.canControl);
		Assert.Same(find("cargarage"), cam.target);
		run("press button_back");
		Assert.True(rotator_reclam.reclam_on_hard);
	}

	[Fact]
	public void rate_prompt_yes_opens_the_store_for_good_and_no_hides_it() {
		start("1000", "5", "100");
		show_rate_prompt();
		// Time is stopped by hand so the next check proves that answering no sets timeScale back
		// to 1.
		Time.timeScale = 0;
		run("press button_rate_no");
		Assert.False(find("panel_please_rate").active);
		Assert.Equal(1, Time.timeScale);
		Assert.True(rotator_reclam.reclam_on_easy);
		show_rate_prompt();
		// Yes opens a store link and saves rate_gp as 1. After that, the 30 further entries in the
		// loop never show the prompt.
		run("press button_rate_yes", "wait 0.02");
		Assert.StartsWith("market://details?id=", Application.opened_url);
		Assert.Equal(1, saved("rate_gp"));
		for (int entry = 0; entry < 30; entry++) {
			run("press button_garage_enter", "wait 0.02");
			Assert.False(find("panel_please_rate").active);
		}
	}

	/// <summary>
	/// Enters the garage until the prompt shows. The bound of 100 entries makes a prompt that never
	/// comes fail the assertion below instead of looping forever.
	/// </summary>
	void show_rate_prompt() {
		for (int entry = 0; entry < 100 && !find("panel_please_rate").active; entry++) {
			run("press button_garage_enter", "wait 0.02");
		}
		Assert.True(find("panel_please_rate").active);
		Assert.Equal("Did you like it? Please rate on Google Play", text("text_rate"));
	}

	[Fact]
	public void rate_prompt_never_comes_on_the_first_two_entries() {
		// The prompt comes at random, so twelve seeds are tried. Each seed is set after start, so
		// it replaces the seed 1 that start uses.
		for (int seed = 0; seed < 12; seed++) {
			start("1000", "5", "100");
			UnityEngine.Random.InitState(seed);
			run("press button_garage_enter", "press button_garage_enter", "wait 0.02");
			Assert.False(find("panel_please_rate").active);
		}
	}

	[Fact]
	public void exchange_turns_300_money_into_a_crystal() {
		// With 450 money the first exchange succeeds (450 − 300 = 150, crystals 0 + 1). The second
		// is refused because 150 is under 300, and the panel stays open.
		start("450", "0", "100");
		run("press button_exchange_open", "wait 0.02");
		Assert.True(find("panel_exchange").active);
		Assert.Equal("Exchange 300 money for 1 diamond?", text("exchange_text_description"));
		Assert.Equal("OK", text("exchange_text_ok"));
		run("press button_exchange_ok", "wait 0.02");
		Assert.Equal(150, money.money1);
		Assert.Equal(1, money.crystal1);
		Assert.Equal(150, saved("coins"));
		Assert.Equal(1, saved("briliant"));
		Assert.False(find("panel_exchange").active);
		run("press button_exchange_open", "wait 0.02");
		Assert.Equal("", text("exchange_text_ok"));
		Assert.Equal("no money", text("exchange_text_no_money"));
		run("press button_exchange_ok", "wait 0.02");
		Assert.Equal(150, money.money1);
		Assert.Equal(1, money.crystal1);
		Assert.True(find("panel_exchange").active);
	}

	[Fact]
	public void too_few_crystals_open_the_add_coins_flow_which_blocks_upgrades_and_leaving() {
		start("1000", "0", "100");
		run("press button_engine_lvl", "wait 0.02");
		Assert.True(find("panel_addcoins").active);
		run("press button_back", "wait 0.02");
		Assert.True(find("ui_garage").active);
		Assert.Equal(new Vector3(630, -21, -756), scene.camera.transform.position);
		// Crystals are raised directly, yet both upgrade presses buy nothing while the add-coins
		// flow is open.
		money.crystal1 = 5;
		run("press button_engine_lvl", "press button_wheel_lvl");
		Assert.Equal(0, menugarage.EngineLvl);
		Assert.Equal(0, menugarage.WheelLvl);
		run("press button_addcoins_ok", "wait 0.02");
		Assert.True(find("panel_addcoins_watchvideo").active);
		Assert.False(find("panel_addcoins").active);
		// Watching only raises reclam_money_on; the crystal count is unchanged right after the
		// press.
		run("press button_addcoins_watch");
		Assert.True(rotator_reclam.reclam_money_on);
		Assert.Equal(5, money.crystal1);
		run("press button_addcoins_no", "wait 0.02");
		Assert.False(find("panel_addcoins_watchvideo").active || find("panel_addcoins").active || find("panel_exchange").active);
		Assert.True(rotator_reclam.reclam_on_easy);
	}

	[Fact]
	public void crystal_upgrades_buy_one_level_a_press_up_to_the_cap() {
		start("0", "20", "100");
		RCCCarControllerV2 car = scene.controller;
		// Each press costs the level being bought: 0 to 1 costs 1, then 2, then 3. The fourth
		// engine press, at the cap of 3, buys nothing, so the engine takes 6 crystals in all.
		run("press button_engine_lvl");
		Assert.Equal(1, menugarage.EngineLvl);
		Assert.Equal(1700, car.engineTorque);
		Assert.Equal(19, money.crystal1);
		Assert.Equal(1, saved("EngineLVL"));
		Assert.Equal(19, saved("crystal_save"));
		run("press button_engine_lvl", "press button_engine_lvl", "press button_engine_lvl");
		Assert.Equal(3, menugarage.EngineLvl);
		Assert.Equal(2100, car.engineTorque);
		run("press button_trans_lvl");
		Assert.Equal(170, car.maxspeed);
		Assert.Equal(1, saved("TransLVL"));
		// Wheels cap at 2, so three presses cost 1 + 2 = 3. With 1 for the transmission, the
		// balance ends at 20 − 6 − 1 − 3 = 10.
		run("press button_wheel_lvl", "press button_wheel_lvl", "press button_wheel_lvl");
		Assert.Equal(2, saved("WheelLVL"));
		Assert.Same(car.RRWheelTransform2, car.RearRightWheelTransform);
		Assert.True(find("car01wheel3").active && find("wheels2garage").active);
		Assert.Equal(20 - 6 - 1 - 3, money.crystal1);
		Assert.Equal(money.crystal1, saved("crystal_save"));
	}

	[Fact]
	public void repaint_takes_a_crystal_for_a_random_colour() {
		start("0", "1", "100");
		Color before = scene.body.color;
		run("press button_color_lvl");
		Assert.NotEqual(before, scene.body.color);
		Assert.Equal(0, money.crystal1);
		Assert.Equal(0, saved("crystal_save"));
		run("press button_color_lvl", "wait 0.02");
		Assert.True(find("panel_addcoins").active);
	}

	[Fact]
	public void pause_toggles_time_and_the_garage_undoes_it() {
		start("0", "0", "100");
		// Pausing stops time and raises reclam_on_easy, but inside the garage the next frames set
		// timeScale back to 1. Outside, after back, the pause holds until pressed again.
		run("press button_pause");
		Assert.Equal(0, Time.timeScale);
		Assert.True(rotator_reclam.reclam_on_easy);
		run("wait 0.02");
		Assert.Equal(1, Time.timeScale);
		run("press button_back", "press button_pause", "wait 0.02");
		Assert.Equal(0, Time.timeScale);
		run("press button_pause");
		Assert.Equal(1, Time.timeScale);
	}

	[Fact]
	public void lights_switch_on_and_off() {
		start("0", "0", "100");
		run("press button_back", "press button_migalka", "wait 0.02");
		Assert.True(find("migalka").active);
		run("press button_migalka");
		Assert.False(find("migalka").active);
		run("press button_headlights_false");
		Assert.False(find("headlight_garage_1").active || find("headlight_garage_2").active);
		run("press button_headlights_true");
		Assert.True(find("headlight_garage_1").active && find("headlight_garage_2").active);
	}

	[Fact]
	public void garage_menu_speaks_russian_with_ru() {
		// The fourth argument "ru" switches the garage texts to Russian.
		start("100", "5", "100", "ru");
		run("press button_exchange_open", "wait 0.02");
		Assert.Equal("Бандитов убито: 0", text("killmeter_text"));
		Assert.Equal("Поменять 300 монет на 1 брилиант?", text("exchange_text_description"));
		Assert.Equal("нет денег", text("exchange_text_no_money"));
	}
}
