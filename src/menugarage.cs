/*
 * Runs the garage screen and the switch between garage and driving. Start loads saved upgrade
 * levels, counters and the prompt counter from PlayerPrefs, then applies the levels to the car's
 * controller and wheel models. Update runs every frame and, while the garage flag is set, keeps
 * rebuilding the garage state: it disables driving, points the camera at the garage car, writes
 * prices and levels, and picks the visible popup panel from the nocoins, coins_buy and exchange
 * flags. The public button handlers change those flags, spend from the static balances in money,
 * save results and raise static ad flags on rotator_reclam.
 */
using UnityEngine;
using UnityEngine.UI;

using UnityEngine.SceneManagement;

/// <summary>
/// UI behaviour for the garage scene; the button_* methods are meant to be wired to UI button
/// events.
/// </summary>
public class menugarage : MonoBehaviour
{
	/// <summary>
	/// When set, Update forces the in-game UI on and the garage UI off. It is set on leaving the
	/// garage and cleared on entering it.
	/// </summary>
	private bool buttongarage = true;

	public GameObject car01;

	public GameObject car01garage;

	public GameObject cargarage;

	public GameObject mobileControl;

	public GameObject wheels0;

	public GameObject wheels1;

	public GameObject wheels2;

	public GameObject wheels0garage;

	public GameObject wheels1garage;

	public GameObject wheels2garage;

	public GameObject headlight_garage_1;

	public GameObject headlight_garage_2;

	public GameObject camera;

	public GameObject garage_light;

	public GameObject blackout;

	/// <summary>
	/// Shared material whose colour button_color_lvl replaces with a random colour.
	/// </summary>
	public Material car01mat;

	/// <summary>
	/// Static, so other scripts can read it. Update overwrites it each frame with money.crystal1,
	/// so the value loaded in Start lasts only until the first frame.
	/// </summary>
	public static float coins;

	public static float EngineLvl;

	public static float TransLvl;

	public static float WheelLvl;

	public static float ColorLvl;

	/// <summary>
	/// Torque written to the car controller for engine levels 0 to 3. The level value selects which
	/// of these four fields is used.
	/// </summary>
	public float EngineTorqueLvl_0;

	public float EngineTorqueLvl_1;

	public float EngineTorqueLvl_2;

	public float EngineTorqueLvl_3;

	/// <summary>
	/// Maximum speed written to the car controller for transmission levels 0 to 3. The level value
	/// selects which of these four fields is used.
	/// </summary>
	public float MaxSpeedLvl_0;

	public float MaxSpeedLvl_1;

	public float MaxSpeedLvl_2;

	public float MaxSpeedLvl_3;

	public GameObject ui_game;

	public GameObject ui_garage;

	public GameObject panel_addcoins;

	public GameObject panel_addcoins_watchvideo;

	public GameObject panel_exchange;

	public GameObject panel_engine_price;

	public GameObject panel_trans_price;

	public GameObject panel_wheel_price;

	public GameObject panel_please_rate;

	public Text text_rate;

	public Text text_back_rate;

	/// <summary>
	/// When true, Update shows the rate panel and fills its texts in the current language.
	/// </summary>
	private bool rate_gp;

	/// <summary>
	/// Count of garage entries, saved under "rate_newgame"; it grows only while no "rate_gp" key is
	/// saved.
	/// </summary>
	private float rate_newgame;

	public GameObject migalka;

	/// <summary>
	/// Tracks whether the migalka object is shown, so button_migalka can toggle it.
	/// </summary>
	private bool migalka_check;

	public Text exchange_text_ok;

	public Text exchange_text_no_money;

	public Text exchange_text_description;

	public Text killmeter_text;

	public Text money_text;

	public Text crystal_text;

	public Text money_menu_text;

	public Text crystal_menu_text;

	public Text engine_price_text;

	public Text engine_lvl_text;

	public Text trans_price_text;

	public Text trans_lvl_text;

	public Text wheel_price_text;

	public Text wheel_lvl_text;

	public Text color_price_text;

	public AudioClip click;

	/// <summary>
	/// When true, pressing the garage button only raises an ad flag and does not enter the garage.
	/// </summary>
	public static bool battle_no_garage = false;

	/// <summary>
	/// Main mode switch read by Update: true runs the garage branch every frame, false shows the
	/// game UI.
	/// </summary>
	public bool garage;

	/// <summary>
	/// Set by an upgrade press when the balance is too low. While it is set, Update shows the
	/// add-coins panel, and purchases and leaving the garage are refused.
	/// </summary>
	public static bool nocoins;

	/// <summary>
	/// Set after the player accepts the add-coins panel. Update then shows the watch-video panel,
	/// and purchases and button_back are blocked until button_addcoins_no clears it.
	/// </summary>
	private bool coins_buy;

	/// <summary>
	/// When true, Update shows the exchange panel. Only a successful exchange or button_addcoins_no
	/// clears it.
	/// </summary>
	private bool exchange;

	private bool pause_game;

	/// <summary>
	/// Guard within one upgrade call. It is cleared as soon as one branch acts, so the later level
	/// checks in the same call are skipped.
	/// </summary>
	private bool action_buy_upgrade;

	/// <summary>
	/// Skips the ad request on the first exit from the garage after Start.
	/// </summary>
	private bool first_no_ads;

	/// <summary>
	/// Saved count shown in the kill meter text; this class only loads and displays it.
	/// </summary>
	public static float killed_zombies;

	/// <summary>
	/// Each RGB channel is drawn from 0 to 1; alpha stays at its default of 1.
	/// </summary>
	private Color RandomColour()
	{
		return new Color(Random.value, Random.value, Random.value);
	}

	/// <summary>
	/// Restores saved progress and opens the scene in garage mode. Each missing PlayerPrefs key
	/// defaults to 0.
	/// </summary>
	private void Start()
	{
		battle_no_garage = false;
		if (PlayerPrefs.HasKey("coins"))
		{
			coins = PlayerPrefs.GetFloat("coins");
		}
		else
		{
			coins = 0f;
		}
		if (PlayerPrefs.HasKey("EngineLVL"))
		{
			EngineLvl = PlayerPrefs.GetFloat("EngineLVL");
		}
		else
		{
			EngineLvl = 0f;
		}
		if (PlayerPrefs.HasKey("TransLVL"))
		{
			TransLvl = PlayerPrefs.GetFloat("TransLVL");
		}
		else
		{
			TransLvl = 0f;
		}
		if (PlayerPrefs.HasKey("WheelLVL"))
		{
			WheelLvl = PlayerPrefs.GetFloat("WheelLVL");
		}
		else
		{
			WheelLvl = 0f;
		}
		if (PlayerPrefs.HasKey("ColorLVL"))
		{
			ColorLvl = PlayerPrefs.GetFloat("ColorLVL");
		}
		else
		{
			ColorLvl = 0f;
		}
		// Begins in the garage: the garage flag is set and the game-UI override is cleared, so
		// Update runs the garage branch from the first frame.
		garage = true;
		buttongarage = false;
		first_no_ads = true;
		migalka.SetActive(false);
		migalka_check = false;
		// Kept across sessions, so the rate prompt's three-entry threshold counts entries from all
		// sessions.
		if (PlayerPrefs.HasKey("rate_newgame"))
		{
			rate_newgame = PlayerPrefs.GetFloat("rate_newgame");
		}
		else
		{
			rate_newgame = 0f;
		}
		rate_gp = false;
		if (PlayerPrefs.HasKey("killed_zombies"))
		{
			killed_zombies = PlayerPrefs.GetFloat("killed_zombies");
		}
		else
		{
			killed_zombies = 0f;
		}
		garage_light.SetActive(false);
		panel_addcoins.SetActive(false);
		panel_exchange.SetActive(false);
		panel_addcoins_watchvideo.SetActive(false);
		nocoins = false;
		coins_buy = false;
		exchange = false;
		pause_game = false;
		// Fixed positions for the garage car and the camera, plus the blackout prefab created at
		// the origin. button_garage_enter repeats the camera position and the prefab.
		car01garage.transform.localPosition = new Vector3(616.5f, -23.94f, -760.8f);
		Instantiate(blackout, Vector3.zero, Quaternion.identity);
		camera.transform.localPosition = new Vector3(630f, -21f, -756f);
		// Only exact values 0 to 3 match. Any other saved value leaves the controller's torque and
		// max speed as they were.
		if (EngineLvl == 0f)
		{
			car01.GetComponent<RCCCarControllerV2>().engineTorque = EngineTorqueLvl_0;
		}
		if (EngineLvl == 1f)
		{
			car01.GetComponent<RCCCarControllerV2>().engineTorque = EngineTorqueLvl_1;
		}
		if (EngineLvl == 2f)
		{
			car01.GetComponent<RCCCarControllerV2>().engineTorque = EngineTorqueLvl_2;
		}
		if (EngineLvl == 3f)
		{
			car01.GetComponent<RCCCarControllerV2>().engineTorque = EngineTorqueLvl_3;
		}
		if (TransLvl == 0f)
		{
			car01.GetComponent<RCCCarControllerV2>().maxspeed = MaxSpeedLvl_0;
		}
		if (TransLvl == 1f)
		{
			car01.GetComponent<RCCCarControllerV2>().maxspeed = MaxSpeedLvl_1;
		}
		if (TransLvl == 2f)
		{
			car01.GetComponent<RCCCarControllerV2>().maxspeed = MaxSpeedLvl_2;
		}
		if (TransLvl == 3f)
		{
			car01.GetComponent<RCCCarControllerV2>().maxspeed = MaxSpeedLvl_3;
		}
		// Wheel levels run 0 to 2. Each level points the controller's four wheel transforms at
		// that level's set, and shows only the matching model in the world and in the garage.
		if (WheelLvl == 0f)
		{
			car01.GetComponent<RCCCarControllerV2>().FrontLeftWheelTransform = car01.GetComponent<RCCCarControllerV2>().FLWheelTransform0;
			car01.GetComponent<RCCCarControllerV2>().FrontRightWheelTransform = car01.GetComponent<RCCCarControllerV2>().FRWheelTransform0;
			car01.GetComponent<RCCCarControllerV2>().RearLeftWheelTransform = car01.GetComponent<RCCCarControllerV2>().RLWheelTransform0;
			car01.GetComponent<RCCCarControllerV2>().RearRightWheelTransform = car01.GetComponent<RCCCarControllerV2>().RRWheelTransform0;
			wheels0.SetActive(true);
			wheels1.SetActive(false);
			wheels2.SetActive(false);
			wheels0garage.SetActive(true);
			wheels1garage.SetActive(false);
			wheels2garage.SetActive(false);
		}
		if (WheelLvl == 1f)
		{
			car01.GetComponent<RCCCarControllerV2>().FrontLeftWheelTransform = car01.GetComponent<RCCCarControllerV2>().FLWheelTransform1;
			car01.GetComponent<RCCCarControllerV2>().FrontRightWheelTransform = car01.GetComponent<RCCCarControllerV2>().FRWheelTransform1;
			car01.GetComponent<RCCCarControllerV2>().RearLeftWheelTransform = car01.GetComponent<RCCCarControllerV2>().RLWheelTransform1;
			car01.GetComponent<RCCCarControllerV2>().RearRightWheelTransform = car01.GetComponent<RCCCarControllerV2>().RRWheelTransform1;
			wheels0.SetActive(false);
			wheels1.SetActive(true);
			wheels2.SetActive(false);
			wheels0garage.SetActive(false);
			wheels1garage.SetActive(true);
			wheels2garage.SetActive(false);
		}
		if (WheelLvl == 2f)
		{
			car01.GetComponent<RCCCarControllerV2>().FrontLeftWheelTransform = car01.GetComponent<RCCCarControllerV2>().FLWheelTransform2;
			car01.GetComponent<RCCCarControllerV2>().FrontRightWheelTransform = car01.GetComponent<RCCCarControllerV2>().FRWheelTransform2;
			car01.GetComponent<RCCCarControllerV2>().RearLeftWheelTransform = car01.GetComponent<RCCCarControllerV2>().RLWheelTransform2;
			car01.GetComponent<RCCCarControllerV2>().RearRightWheelTransform = car01.GetComponent<RCCCarControllerV2>().RRWheelTransform2;
			wheels0.SetActive(false);
			wheels1.SetActive(false);
			wheels2.SetActive(true);
			wheels0garage.SetActive(false);
			wheels1garage.SetActive(false);
			wheels2garage.SetActive(true);
		}
	}

	/// <summary>
	/// Runs every frame, so panels and texts come from the flags rather than from single events.
	/// Any panel a handler hides is shown again on the next frame if its flag is still set.
	/// </summary>
	private void Update()
	{
		// Reads balances from the static money class. Money is shown rounded down, for example
		// 299.7 as "299"; crystals are shown as they are.
		coins = money.crystal1;
		money_text.text = Mathf.Floor(money.money1) + string.Empty;
		crystal_text.text = money.crystal1 + string.Empty;
		money_menu_text.text = "x " + Mathf.Floor(money.money1);
		crystal_menu_text.text = "x " + money.crystal1;

		if (save.language_ru)
		{
			killmeter_text.text = "Бандитов убито: " + killed_zombies;
		}
		if (!save.language_ru)
		{
			killmeter_text.text = "Bandits killed: " + killed_zombies;
		}
		// Checked before the garage flag. When both are true, the garage branch below runs later
		// in the frame and its SetActive calls take effect.
		if (buttongarage)
		{
			ui_game.SetActive(true);
			ui_garage.SetActive(false);
		}
		// Reapplied every frame in the garage: time scale goes back to 1, evacuation and camera
		// switching are off, car control is off, and the camera follows cargarage.
		if (garage)
		{
			migalka.SetActive(false);
			migalka_check = false;
			garage_light.SetActive(true);
			ui_garage.SetActive(true);
			ui_game.SetActive(false);
			pause_game = false;
			Time.timeScale = 1f;
			car01.GetComponent<evacuation>().evac = false;
			camera.GetComponent<RCCCamManager>().camerachange = false;
			camera.GetComponent<RCCCamManager>().cameraChangeCount = 0;
			car01.GetComponent<RCCCarControllerV2>().canControl = false;
			car01.GetComponent<RCCCarControllerV2>().mobileController = false;
			camera.GetComponent<RCCCamManager>().enabled = true;
			camera.GetComponent<RCCCamManager>().target = cargarage;
			mobileControl.SetActive(false);
			// Price shown for the next engine level is the current level plus one crystal: for
			// example, level 2 shows "3". At level 3 the price panel is hidden.
			if (EngineLvl == 0f)
			{
				panel_engine_price.SetActive(true);
				engine_price_text.text = "1";
				engine_lvl_text.text = "0";
			}
			if (EngineLvl == 1f)
			{
				panel_engine_price.SetActive(true);
				engine_price_text.text = "2";
				engine_lvl_text.text = "1";
			}
			if (EngineLvl == 2f)
			{
				panel_engine_price.SetActive(true);
				engine_price_text.text = "3";
				engine_lvl_text.text = "2";
			}
			if (EngineLvl == 3f)
			{
				panel_engine_price.SetActive(false);
				engine_lvl_text.text = "3";
			}
			// Same scheme for the transmission: level n shows price n+1, and level 3 hides the
			// price panel.
			if (TransLvl == 0f)
			{
				panel_trans_price.SetActive(true);
				trans_price_text.text = "1";
				trans_lvl_text.text = "0";
			}
			if (TransLvl == 1f)
			{
				panel_trans_price.SetActive(true);
				trans_price_text.text = "2";
				trans_lvl_text.text = "1";
			}
			if (TransLvl == 2f)
			{
				panel_trans_price.SetActive(true);
				trans_price_text.text = "3";
				trans_lvl_text.text = "2";
			}
			if (TransLvl == 3f)
			{
				panel_trans_price.SetActive(false);
				trans_lvl_text.text = "3";
			}
			// Wheels top out at level 2, so the price panel is hidden at that level.
			if (WheelLvl == 0f)
			{
				panel_wheel_price.SetActive(true);
				wheel_price_text.text = "1";
				wheel_lvl_text.text = "0";
			}
			if (WheelLvl == 1f)
			{
				panel_wheel_price.SetActive(true);
				wheel_price_text.text = "2";
				wheel_lvl_text.text = "1";
			}
			if (WheelLvl == 2f)
			{
				panel_wheel_price.SetActive(false);
				wheel_lvl_text.text = "2";
			}
			// Colour always costs 1 crystal, matching the charge in button_color_lvl.
			color_price_text.text = "1";
			// The panel checks run in the order nocoins, coins_buy, exchange. If several flags are
			// set, the last matching block sets the final panel state for the frame.
			if (nocoins)
			{
				panel_addcoins.SetActive(true);
				panel_exchange.SetActive(false);
				panel_addcoins_watchvideo.SetActive(false);
				headlight_garage_1.SetActive(false);
				headlight_garage_2.SetActive(false);
			}
			if (coins_buy)
			{
				panel_addcoins.SetActive(false);
				panel_exchange.SetActive(false);
				panel_addcoins_watchvideo.SetActive(true);
			}
			// The OK text appears only when 300 or more money is available. Otherwise a no-money
			// text in the current language is shown.
			if (exchange)
			{
				panel_addcoins.SetActive(false);
				panel_exchange.SetActive(true);
				panel_addcoins_watchvideo.SetActive(false);
				if (save.language_ru)
				{
					exchange_text_description.text = "Поменять 300 монет на 1 брилиант?";
				}
				if (!save.language_ru)
				{
					exchange_text_description.text = "Exchange 300 money for 1 diamond?";
				}
				if (money.money1 >= 300)
				{
					exchange_text_ok.text = "OK";
					exchange_text_no_money.text = string.Empty;
				}
				else
				{
					exchange_text_ok.text = string.Empty;
					if (save.language_ru)
					{
						exchange_text_no_money.text = "нет денег";
					}
					if (!save.language_ru)
					{
						exchange_text_no_money.text = "no money";
					}
				}
			}
		}
		else
		{
			// Outside the garage, only the UI roots and the garage light are switched. The car and
			// camera keep the state set by button_back.
			ui_garage.SetActive(false);
			ui_game.SetActive(true);
			garage_light.SetActive(false);
		}
		// The panel's texts are written every frame while the flag is set. The panel is hidden
		// only by button_rate_yes and button_rate_no.
		if (rate_gp)
		{
			panel_please_rate.SetActive(true);
			if (save.language_ru)
			{
				text_rate.text = "Вам понравилось? Оцените пожалуйста на Google Play";
			}
			if (!save.language_ru)
			{
				text_rate.text = "Did you like it? Please rate on Google Play";
			}
			if (save.language_ru)
			{
				text_back_rate.text = "назад";
			}
			if (!save.language_ru)
			{
				text_back_rate.text = "back";
			}
		}
	}

	/// <summary>
	/// Enters the garage: it plays the click, resets the camera and adds a blackout, and may set
	/// the rate prompt. Update then rebuilds the garage state.
	/// </summary>
	public void button_garage_enter()
	{
		gameObject.GetComponent<AudioSource>().clip = click;
		gameObject.GetComponent<AudioSource>().Play();
		if (battle_no_garage)
		{
			rotator_reclam.reclam_on_easy = true;
		}
		else
		{
			garage = true;
			buttongarage = false;
			camera.transform.localPosition = new Vector3(630f, -21f, -756f);
			Instantiate(blackout, Vector3.zero, Quaternion.identity);
			// Once a "rate_gp" key is saved, the counter stops growing and the prompt never
			// appears again.
			if (PlayerPrefs.HasKey("rate_gp"))
			{
				rate_gp = false;
			}
			else
			{
				rate_newgame += 1f;
				PlayerPrefs.SetFloat("rate_newgame", rate_newgame);
				// Random.Range with int bounds excludes the upper bound, so the roll is 0 to 3 and
				// hits 3 with a chance of 1 in 4. The counter must be at least 3, so the earliest
				// prompt is on the third garage entry with the key absent.
				rate_gp = Random.Range(0, 4) == 3 && rate_newgame >= 3f;
			}
		}
	}

	/// <summary>
	/// Opens the store page, then saves the "rate_gp" key so button_garage_enter stops offering the
	/// prompt.
	/// </summary>
	public void button_rate_yes()
	{
		Application.OpenURL("market://details?id=com.teltaza.criminal_russian_3");
		PlayerPrefs.SetFloat("rate_gp", 1f);
		gameObject.GetComponent<AudioSource>().clip = click;
		gameObject.GetComponent<AudioSource>().Play();
		panel_please_rate.SetActive(false);
		rate_gp = false;
	}

	/// <summary>
	/// Closes the prompt without saving anything, so later garage entries can offer it again. Also
	/// resets the time scale and raises an ad flag.
	/// </summary>
	public void button_rate_no()
	{
		Time.timeScale = 1f;
		gameObject.GetComponent<AudioSource>().clip = click;
		gameObject.GetComponent<AudioSource>().Play();
		panel_please_rate.SetActive(false);
		rate_gp = false;
		rotator_reclam.reclam_on_easy = true;
	}

	/// <summary>
	/// Toggles the migalka object. Both Start and each garage frame in Update hide it and clear the
	/// check flag.
	/// </summary>
	public void button_migalka()
	{
		if (migalka_check)
		{
			migalka.SetActive(false);
			migalka_check = false;
		}
		else
		{
			migalka.SetActive(true);
			migalka_check = true;
		}
	}

	/// <summary>
	/// Turns off both garage headlights. A nocoins frame in Update also turns them off, and
	/// button_headlights_true turns them back on.
	/// </summary>
	public void button_headlights_false()
	{
		headlight_garage_1.SetActive(false);
		headlight_garage_2.SetActive(false);
	}

	public void button_headlights_true()
	{
		headlight_garage_1.SetActive(true);
		headlight_garage_2.SetActive(true);
	}

	/// <summary>
	/// Leaves the garage for driving: it gives control back to the car, turns camera switching and
	/// evacuation on, and makes the camera follow car01.
	/// </summary>
	public void button_back()
	{
		// Refused while the add-coins or watch-video panel is active. Both flags have to be
		// cleared first, for example by button_addcoins_no.
		if (!nocoins && !coins_buy)
		{
			gameObject.GetComponent<AudioSource>().clip = click;
			gameObject.GetComponent<AudioSource>().Play();
			Instantiate(blackout, Vector3.zero, Quaternion.identity);
			// Clearing garage and setting buttongarage stops the every-frame garage overrides in
			// Update, so the control settings made here last.
			camera.transform.localPosition = new Vector3(610f, 20f, -851f);
			car01.GetComponent<evacuation>().evac = true;
			camera.GetComponent<RCCCamManager>().camerachange = true;
			car01.GetComponent<RCCCarControllerV2>().canControl = true;
			car01.GetComponent<RCCCarControllerV2>().mobileController = true;
			camera.GetComponent<RCCCamManager>().enabled = true;
			camera.GetComponent<RCCCamManager>().target = car01;
			garage = false;
			buttongarage = true;
			rate_gp = false;
			mobileControl.SetActive(true);
			// The first exit after Start raises no ad flag; every later exit sets reclam_on_hard.
			if (first_no_ads)
			{
				first_no_ads = false;
			}
			else
			{
				rotator_reclam.reclam_on_hard = true;
			}
		}
	}

	/// <summary>
	/// Only sets the flag. Update shows the panel and its texts on the next frame.
	/// </summary>
	public void button_exchange_open()
	{
		gameObject.GetComponent<AudioSource>().clip = click;
		gameObject.GetComponent<AudioSource>().Play();
		exchange = true;
	}

	/// <summary>
	/// Converts 300 money into 1 crystal and saves both under "coins" and "briliant". With less
	/// than 300 nothing happens and the panel stays open.
	/// </summary>
	public void button_exchange_ok()
	{
		if (money.money1 >= 300f)
		{
			gameObject.GetComponent<AudioSource>().clip = click;
			gameObject.GetComponent<AudioSource>().Play();
			money.money1 -= 300f;
			money.crystal1 += 1f;
			PlayerPrefs.SetFloat("coins", money.money1);
			PlayerPrefs.SetFloat("briliant", money.crystal1);
			panel_exchange.SetActive(false);
			exchange = false;
		}
	}

	/// <summary>
	/// Moves from the add-coins panel to the watch-video panel. Clearing nocoins and setting
	/// coins_buy makes Update show the watch-video panel.
	/// </summary>
	public void button_addcoins_ok()
	{
		gameObject.GetComponent<AudioSource>().clip = click;
		gameObject.GetComponent<AudioSource>().Play();
		coins_buy = true;
		nocoins = false;
	}

	/// <summary>
	/// Closes every purchase popup and clears all three panel flags, so that button_back and
	/// further upgrades work again.
	/// </summary>
	public void button_addcoins_no()
	{
		gameObject.GetComponent<AudioSource>().clip = click;
		gameObject.GetComponent<AudioSource>().Play();
		coins_buy = false;
		nocoins = false;
		exchange = false;
		panel_addcoins.SetActive(false);
		panel_addcoins_watchvideo.SetActive(false);
		panel_exchange.SetActive(false);
		rotator_reclam.reclam_on_easy = true;
	}

	/// <summary>
	/// Only raises the rewarded-ad flag. This method does not change coins_buy or any balance.
	/// </summary>
	public void button_addcoins_watch()
	{
		gameObject.GetComponent<AudioSource>().clip = click;
		gameObject.GetComponent<AudioSource>().Play();
		rotator_reclam.reclam_money_on = true;
	}

	/// <summary>
	/// Toggles the time scale between 0 and 1. While in the garage, Update sets it back to 1 every
	/// frame, so a pause holds only outside the garage.
	/// </summary>
	public void button_pause()
	{
		gameObject.GetComponent<AudioSource>().clip = click;
		gameObject.GetComponent<AudioSource>().Play();
		rotator_reclam.reclam_on_easy = true;
		if (pause_game)
		{
			Time.timeScale = 1f;
			pause_game = false;
		}
		else
		{
			Time.timeScale = 0f;
			pause_game = true;
		}
	}

	/// <summary>
	/// Buys the next engine level. The cost in crystals is the new level: 1, 2 and then 3. Level 3
	/// is the maximum.
	/// </summary>
	public void button_engine_lvl()
	{
		// Reset on each press. Clearing it after a purchase stops the next level check in the same
		// call from also firing; for example, buying level 1 would otherwise go straight on to try
		// level 2.
		action_buy_upgrade = true;
		if (EngineLvl == 0f && action_buy_upgrade)
		{
			// Successful purchase: the new level is applied to the controller, the cost is taken,
			// the garage car's height is changed, and both the level and the balance are saved.
			if (money.crystal1 >= 1f && !nocoins && !coins_buy)
			{
				EngineLvl = 1f;
				car01.GetComponent<RCCCarControllerV2>().engineTorque = EngineTorqueLvl_1;
				money.crystal1 -= 1f;
				// X and z are taken from the world position and placed in localPosition; only y is
				// set to a fixed value.
				car01garage.transform.localPosition = new Vector3(car01garage.transform.position.x, -23.75f, car01garage.transform.position.z);
				PlayerPrefs.SetFloat("EngineLVL", EngineLvl);
				PlayerPrefs.SetFloat("crystal_save", money.crystal1);
				rotator_reclam.reclam_on_easy = true;
				gameObject.GetComponent<AudioSource>().clip = click;
				gameObject.GetComponent<AudioSource>().Play();
				action_buy_upgrade = false;
			}
			// Runs only if no purchase happened in this call. A balance at or below the current
			// level sets nocoins, so Update opens the add-coins panel.
			if (money.crystal1 <= 0f && !nocoins && !coins_buy && action_buy_upgrade)
			{
				nocoins = true;
				gameObject.GetComponent<AudioSource>().clip = click;
				gameObject.GetComponent<AudioSource>().Play();
				action_buy_upgrade = false;
			}
		}
		// Level 1 to 2 costs 2 crystals. At 1 crystal or less, the add-coins panel is requested
		// instead.
		if (EngineLvl == 1f && action_buy_upgrade)
		{
			if (money.crystal1 >= 2f && !nocoins && !coins_buy)
			{
				EngineLvl = 2f;
				car01.GetComponent<RCCCarControllerV2>().engineTorque = EngineTorqueLvl_2;
				money.crystal1 -= 2f;
				car01garage.transform.localPosition = new Vector3(car01garage.transform.position.x, -23.75f, car01garage.transform.position.z);
				PlayerPrefs.SetFloat("EngineLVL", EngineLvl);
				PlayerPrefs.SetFloat("crystal_save", money.crystal1);
				rotator_reclam.reclam_on_easy = true;
				gameObject.GetComponent<AudioSource>().clip = click;
				gameObject.GetComponent<AudioSource>().Play();
				action_buy_upgrade = false;
			}
			if (money.crystal1 <= 1f && !nocoins && !coins_buy && action_buy_upgrade)
			{
				nocoins = true;
				gameObject.GetComponent<AudioSource>().clip = click;
				gameObject.GetComponent<AudioSource>().Play();
				action_buy_upgrade = false;
			}
		}
		if (EngineLvl == 2f && action_buy_upgrade)
		{
			if (money.crystal1 >= 3f && !nocoins && !coins_buy)
			{
				EngineLvl = 3f;
				car01.GetComponent<RCCCarControllerV2>().engineTorque = EngineTorqueLvl_3;
				money.crystal1 -= 3f;
				car01garage.transform.localPosition = new Vector3(car01garage.transform.position.x, -23.75f, car01garage.transform.position.z);
				PlayerPrefs.SetFloat("EngineLVL", EngineLvl);
				PlayerPrefs.SetFloat("crystal_save", money.crystal1);
				rotator_reclam.reclam_on_easy = true;
				gameObject.GetComponent<AudioSource>().clip = click;
				gameObject.GetComponent<AudioSource>().Play();
				action_buy_upgrade = false;
			}
			if (money.crystal1 <= 2f && !nocoins && !coins_buy && action_buy_upgrade)
			{
				nocoins = true;
				gameObject.GetComponent<AudioSource>().clip = click;
				gameObject.GetComponent<AudioSource>().Play();
				action_buy_upgrade = false;
			}
		}
		// At the top level the press does nothing apart from clearing the guard.
		if (EngineLvl == 3f && action_buy_upgrade)
		{
			action_buy_upgrade = false;
		}
	}

	/// <summary>
	/// Same scheme as button_engine_lvl, but it changes the controller's max speed: level n to n+1
	/// costs n+1 crystals, and level 3 is the maximum.
	/// </summary>
	public void button_trans_lvl()
	{
		action_buy_upgrade = true;
		if (TransLvl == 0f && action_buy_upgrade)
		{
			if (money.crystal1 >= 1f && !nocoins && !coins_buy)
			{
				TransLvl = 1f;
				car01.GetComponent<RCCCarControllerV2>().maxspeed = MaxSpeedLvl_1;
				money.crystal1 -= 1f;
				car01garage.transform.localPosition = new Vector3(car01garage.transform.position.x, -23.75f, car01garage.transform.position.z);
				PlayerPrefs.SetFloat("TransLVL", TransLvl);
				PlayerPrefs.SetFloat("crystal_save", money.crystal1);
				rotator_reclam.reclam_on_easy = true;
				gameObject.GetComponent<AudioSource>().clip = click;
				gameObject.GetComponent<AudioSource>().Play();
				action_buy_upgrade = false;
			}
			if (money.crystal1 <= 0f && !nocoins && !coins_buy && action_buy_upgrade)
			{
				nocoins = true;
				gameObject.GetComponent<AudioSource>().clip = click;
				gameObject.GetComponent<AudioSource>().Play();
				action_buy_upgrade = false;
			}
		}
		if (TransLvl == 1f && action_buy_upgrade)
		{
			if (money.crystal1 >= 2f && !nocoins && !coins_buy)
			{
				TransLvl = 2f;
				car01.GetComponent<RCCCarControllerV2>().maxspeed = MaxSpeedLvl_2;
				money.crystal1 -= 2f;
				car01garage.transform.localPosition = new Vector3(car01garage.transform.position.x, -23.75f, car01garage.transform.position.z);
				PlayerPrefs.SetFloat("TransLVL", TransLvl);
				PlayerPrefs.SetFloat("crystal_save", money.crystal1);
				rotator_reclam.reclam_on_easy = true;
				gameObject.GetComponent<AudioSource>().clip = click;
				gameObject.GetComponent<AudioSource>().Play();
				action_buy_upgrade = false;
			}
			if (money.crystal1 <= 1f && !nocoins && !coins_buy && action_buy_upgrade)
			{
				nocoins = true;
				gameObject.GetComponent<AudioSource>().clip = click;
				gameObject.GetComponent<AudioSource>().Play();
				action_buy_upgrade = false;
			}
		}
		if (TransLvl == 2f && action_buy_upgrade)
		{
			if (money.crystal1 >= 3f && !nocoins && !coins_buy)
			{
				TransLvl = 3f;
				car01.GetComponent<RCCCarControllerV2>().maxspeed = MaxSpeedLvl_3;
				money.crystal1 -= 3f;
				car01garage.transform.localPosition = new Vector3(car01garage.transform.position.x, -23.75f, car01garage.transform.position.z);
				PlayerPrefs.SetFloat("TransLVL", TransLvl);
				PlayerPrefs.SetFloat("crystal_save", money.crystal1);
				rotator_reclam.reclam_on_easy = true;
				gameObject.GetComponent<AudioSource>().clip = click;
				gameObject.GetComponent<AudioSource>().Play();
				action_buy_upgrade = false;
			}
			if (money.crystal1 <= 2f && !nocoins && !coins_buy && action_buy_upgrade)
			{
				nocoins = true;
				gameObject.GetComponent<AudioSource>().clip = click;
				gameObject.GetComponent<AudioSource>().Play();
				action_buy_upgrade = false;
			}
		}
		if (TransLvl == 3f && action_buy_upgrade)
		{
			action_buy_upgrade = false;
		}
	}

	/// <summary>
	/// Buys wheel levels 1 and 2 for 1 and 2 crystals. It switches the controller's wheel
	/// transforms and the visible wheel models the same way Start does.
	/// </summary>
	public void button_wheel_lvl()
	{
		action_buy_upgrade = true;
		if (WheelLvl == 0f && action_buy_upgrade)
		{
			if (money.crystal1 >= 1f && !nocoins && !coins_buy)
			{
				WheelLvl = 1f;
				car01.GetComponent<RCCCarControllerV2>().FrontLeftWheelTransform = car01.GetComponent<RCCCarControllerV2>().FLWheelTransform1;
				car01.GetComponent<RCCCarControllerV2>().FrontRightWheelTransform = car01.GetComponent<RCCCarControllerV2>().FRWheelTransform1;
				car01.GetComponent<RCCCarControllerV2>().RearLeftWheelTransform = car01.GetComponent<RCCCarControllerV2>().RLWheelTransform1;
				car01.GetComponent<RCCCarControllerV2>().RearRightWheelTransform = car01.GetComponent<RCCCarControllerV2>().RRWheelTransform1;
				wheels0.SetActive(false);
				wheels1.SetActive(true);
				wheels2.SetActive(false);
				wheels0garage.SetActive(false);
				wheels1garage.SetActive(true);
				wheels2garage.SetActive(false);
				money.crystal1 -= 1f;
				car01garage.transform.localPosition = new Vector3(car01garage.transform.position.x, -23.75f, car01garage.transform.position.z);
				PlayerPrefs.SetFloat("WheelLVL", WheelLvl);
				PlayerPrefs.SetFloat("crystal_save", money.crystal1);
				rotator_reclam.reclam_on_easy = true;
				gameObject.GetComponent<AudioSource>().clip = click;
				gameObject.GetComponent<AudioSource>().Play();
				action_buy_upgrade = false;
			}
			if (money.crystal1 <= 0f && !nocoins && !coins_buy && action_buy_upgrade)
			{
				nocoins = true;
				gameObject.GetComponent<AudioSource>().clip = click;
				gameObject.GetComponent<AudioSource>().Play();
				action_buy_upgrade = false;
			}
		}
		if (WheelLvl == 1f && action_buy_upgrade)
		{
			if (money.crystal1 >= 2f && !nocoins && !coins_buy)
			{
				WheelLvl = 2f;
				car01.GetComponent<RCCCarControllerV2>().FrontLeftWheelTransform = car01.GetComponent<RCCCarControllerV2>().FLWheelTransform2;
				car01.GetComponent<RCCCarControllerV2>().FrontRightWheelTransform = car01.GetComponent<RCCCarControllerV2>().FRWheelTransform2;
				car01.GetComponent<RCCCarControllerV2>().RearLeftWheelTransform = car01.GetComponent<RCCCarControllerV2>().RLWheelTransform2;
				car01.GetComponent<RCCCarControllerV2>().RearRightWheelTransform = car01.GetComponent<RCCCarControllerV2>().RRWheelTransform2;
				wheels0.SetActive(false);
				wheels1.SetActive(false);
				wheels2.SetActive(true);
				wheels0garage.SetActive(false);
				wheels1garage.SetActive(false);
				wheels2garage.SetActive(true);
				money.crystal1 -= 2f;
				car01garage.transform.localPosition = new Vector3(car01garage.transform.position.x, -23.75f, car01garage.transform.position.z);
				PlayerPrefs.SetFloat("WheelLVL", WheelLvl);
				PlayerPrefs.SetFloat("crystal_save", money.crystal1);
				rotator_reclam.reclam_on_easy = true;
				gameObject.GetComponent<AudioSource>().clip = click;
				gameObject.GetComponent<AudioSource>().Play();
				action_buy_upgrade = false;
			}
			if (money.crystal1 <= 1f && !nocoins && !coins_buy && action_buy_upgrade)
			{
				nocoins = true;
				gameObject.GetComponent<AudioSource>().clip = click;
				gameObject.GetComponent<AudioSource>().Play();
				action_buy_upgrade = false;
			}
		}
		// Level 2 is the top wheel level, so this only clears the guard.
		if (WheelLvl == 2f && action_buy_upgrade)
		{
			action_buy_upgrade = false;
		}
	}

	/// <summary>
	/// Each press with at least 1 crystal charges 1 and gives the shared car material a new random
	/// colour. The colour itself is not saved here; only the balance is.
	/// </summary>
	public void button_color_lvl()
	{
		action_buy_upgrade = true;
		if (money.crystal1 >= 1f && !nocoins && !coins_buy)
		{
			rotator_reclam.reclam_on_easy = true;
			gameObject.GetComponent<AudioSource>().clip = click;
			gameObject.GetComponent<AudioSource>().Play();
			car01mat.color = RandomColour();
			money.crystal1 -= 1f;
			PlayerPrefs.SetFloat("crystal_save", money.crystal1);
			action_buy_upgrade = false;
		}
		// Only with a balance of 0 or less does a failed press open the add-coins panel.
		if (money.crystal1 <= 0f && !nocoins && !coins_buy && action_buy_upgrade)
		{
			nocoins = true;
			gameObject.GetComponent<AudioSource>().clip = click;
			gameObject.GetComponent<AudioSource>().Play();
			action_buy_upgrade = false;
		}
	}
}
