/*
 * Upgrade shop for one car. Start reads the saved upgrade levels from PlayerPrefs and pushes the
 * matching values into the car's RCCCarControllerV2. The trigger callbacks open the shop while a
 * collider tagged car01 is inside this object's trigger, and OnGUI draws the panel and sells
 * upgrades. Engine torque, maximum speed and fuel consumption each go from level 0 to 4, and each
 * tier can be bought with money.money1 or money.crystal1. A purchase writes the new value to the
 * controller, raises the level field, saves it under its PlayerPrefs key and deducts the price,
 * which keeps the car, the fields and the stored keys in step. Fuel prices rely on base rates
 * captured in Start, so Start must run before any purchase.
 */
using UnityEngine;

public class upgrade_change : MonoBehaviour {	
	
	/// <summary>
	/// Car whose RCCCarControllerV2 every upgrade writes to. The component is looked up with
	/// GetComponent on each use, not cached.
	/// </summary>
	public GameObject car01;
	
	/// <summary>
	/// True while a collider tagged car01 is inside this trigger. When it is false, OnGUI draws
	/// none of the shop. The field is public, so the inspector can also set it.
	/// </summary>
	public bool select_car01;
	/// <summary>
	/// Current level of each upgrade, kept as floats because it round-trips through
	/// PlayerPrefs.GetFloat and SetFloat. The code compares it with == against the whole numbers 0
	/// to 4 (0 or 1 for control). A stored value outside those matches no branch: Start leaves the
	/// controller unchanged, and OnGUI draws no buttons for that upgrade.
	/// </summary>
	private float car01_enginebool;
	private float car01_speedbool;
	private float car01_benzinbool;
	private float car01_controlbool; 
	
	/// <summary>
	/// Engine torque for each level from 0 to 4, assigned directly to engineTorque.
	/// </summary>
	public float engine0lvl; 
	public float engine1lvl;
	public float engine2lvl;
	public float engine3lvl;
	public float engine4lvl;

	/// <summary>
	/// Maximum speed for each level, assigned directly to maxspeed.
	/// </summary>
	public float speed0lvl;
	public float speed1lvl;
	public float speed2lvl;
	public float speed3lvl;
	public float speed4lvl;

	/// <summary>
	/// Per-level multipliers on the base gear fuel rate. They scale the captured base value rather
	/// than replacing it.
	/// </summary>
	public float benzin0lvl;
	public float benzin1lvl;
	public float benzin2lvl;
	public float benzin3lvl;
	public float benzin4lvl;	
	
	/// <summary>
	/// Matching per-level multipliers for the wait fuel rate, applied together with the gear
	/// multiplier of the same level.
	/// </summary>
	public float benzinw0lvl;
	public float benzinw1lvl;
	public float benzinw2lvl;
	public float benzinw3lvl;
	public float benzinw4lvl;
	
	/// <summary>
	/// Base fuel rates as read from the controller before any multiplier. Fuel purchases multiply
	/// these rather than the current rates, so buying level after level never compounds. Example:
	/// with base 0.2, benzin1lvl 0.9 and benzin2lvl 0.8, the gear rate becomes 0.18 and then 0.16,
	/// not 0.144.
	/// </summary>
	private float car01_benzingearstandart;
	private float car01_benzinwaitstandart;

	/// <summary>
	/// Panel background. button1small carries the coin prices, button2 the crystal prices, and
	/// button1 the wide steering toggle.
	/// </summary>
	public Texture2D GUIAS_main;
	public Texture2D GUIAS_button1;
	public Texture2D GUIAS_button1small;
	public Texture2D GUIAS_button2;
	
	/// <summary>
	/// Small pip drawn once for each level already bought.
	/// </summary>
	public Texture2D GUIAS_green;
	
	public Font GUIAS_font;
	
//############_VOIDS_##############//
		
	void Start () 
	{
		// This must come before the fuel block below, which multiplies the same controller fields
		// in place. Reading them afterwards would store rates that are already scaled.
		car01_benzingearstandart = car01.GetComponent<RCCCarControllerV2>().Benzin_rate_gear;
		car01_benzinwaitstandart = car01.GetComponent<RCCCarControllerV2>().Benzin_rate_wait;
		
		// A missing key means level 0. The loaded level picks one of the five torque values, and
		// at most one of the ifs can match.
		if (PlayerPrefs.HasKey("car01_engineLVL"))
		{car01_enginebool = PlayerPrefs.GetFloat("car01_engineLVL");} else{car01_enginebool = 0;}
			if (car01_enginebool == 0) 
			{car01.GetComponent<RCCCarControllerV2>().engineTorque = engine0lvl;}
			
			if (car01_enginebool == 1) 
			{car01.GetComponent<RCCCarControllerV2>().engineTorque = engine1lvl;}
			
			if (car01_enginebool == 2) 
			{car01.GetComponent<RCCCarControllerV2>().engineTorque = engine2lvl;}
			
			if (car01_enginebool == 3) 
			{car01.GetComponent<RCCCarControllerV2>().engineTorque = engine3lvl;}
			
			if (car01_enginebool == 4) 
			{car01.GetComponent<RCCCarControllerV2>().engineTorque = engine4lvl;}
		
		// Maximum speed follows the same pattern, with its own key.
		if (PlayerPrefs.HasKey("car01_speedLVL"))
		{car01_speedbool = PlayerPrefs.GetFloat("car01_speedLVL");} else{car01_speedbool = 0;}
			if (car01_speedbool == 0) 
			{car01.GetComponent<RCCCarControllerV2>().maxspeed = speed0lvl;}
			
			if (car01_speedbool == 1) 
			{car01.GetComponent<RCCCarControllerV2>().maxspeed = speed1lvl;}
			
			if (car01_speedbool == 2) 
			{car01.GetComponent<RCCCarControllerV2>().maxspeed = speed2lvl;}
			
			if (car01_speedbool == 3) 
			{car01.GetComponent<RCCCarControllerV2>().maxspeed = speed3lvl;}
			
			if (car01_speedbool == 4) 
			{car01.GetComponent<RCCCarControllerV2>().maxspeed = speed4lvl;}
			
		// Fuel level 0 still multiplies by benzin0lvl and benzinw0lvl, so the starting rates are
		// base times those factors, not the raw base. This is the only place the level-0 fuel
		// multipliers are read.
		if (PlayerPrefs.HasKey("car01_benzinLVL"))
		{car01_benzinbool = PlayerPrefs.GetFloat("car01_benzinLVL");} else{car01_benzinbool = 0;}
			if (car01_benzinbool == 0) 
			{
				// The in-place *= gives base times factor because the rates still hold the values
				// captured above, and Start applies it only once.
				car01.GetComponent<RCCCarControllerV2>().Benzin_rate_gear *= benzin0lvl;
				car01.GetComponent<RCCCarControllerV2>().Benzin_rate_wait *= benzinw0lvl;
			}
			
			if (car01_benzinbool == 1) 
			{
				car01.GetComponent<RCCCarControllerV2>().Benzin_rate_gear *= benzin1lvl;
				car01.GetComponent<RCCCarControllerV2>().Benzin_rate_wait *= benzinw1lvl;
			}
			
			if (car01_benzinbool == 2) 
			{
				car01.GetComponent<RCCCarControllerV2>().Benzin_rate_gear *= benzin2lvl;
				car01.GetComponent<RCCCarControllerV2>().Benzin_rate_wait *= benzinw2lvl;
			}
			
			if (car01_benzinbool == 3) 
			{
				car01.GetComponent<RCCCarControllerV2>().Benzin_rate_gear *= benzin3lvl;
				car01.GetComponent<RCCCarControllerV2>().Benzin_rate_wait *= benzinw3lvl;
			}
			
			if (car01_benzinbool == 4) 
			{
				car01.GetComponent<RCCCarControllerV2>().Benzin_rate_gear *= benzin4lvl;
				car01.GetComponent<RCCCarControllerV2>().Benzin_rate_wait *= benzinw4lvl;
			}
			
		// Control 0 means button driving and 1 means steering-wheel driving. Any other stored
		// value leaves steeringWheelControl as the controller had it.
		if (PlayerPrefs.HasKey("car01_controlLVL"))
		{car01_controlbool = PlayerPrefs.GetFloat("car01_controlLVL");} else{car01_controlbool = 0;}
			if (car01_controlbool == 0) 
			{car01.GetComponent<RCCCarControllerV2>().steeringWheelControl = false;}
			
			if (car01_controlbool == 1) 
			{car01.GetComponent<RCCCarControllerV2>().steeringWheelControl = true;}
	}

	
	/// <summary>
	/// Only colliders tagged car01 change the flag; any other object entering is ignored.
	/// </summary>
	void OnTriggerEnter (Collider other)
	{
		if (other.CompareTag("car01"))
		{select_car01 = true;}
	}
	
		/// <summary>
		/// The flag is cleared on the first exit of a car01 collider, even if another car01
		/// collider is still inside.
		/// </summary>
		void OnTriggerExit (Collider other)
	{
		if (other.CompareTag("car01"))
		{select_car01 = false;}
	}	
	

/// <summary>
/// Unity calls this once for every GUI event, so the drawing and button checks repeat several times
/// per frame. GUI.Button returns true only for the event that completes a click on its rectangle.
/// </summary>
void OnGUI ()
{	
		
	// The label style is reset at the top of each call, so every pass starts from black size-28
	// labels whatever the description section changed.
	GUI.skin.label.fontSize = 28;
	GUI.skin.label.normal.textColor = Color.black;
		
	GUI.skin.font = GUIAS_font;
	
	// Purchases are possible only while the car is parked in the trigger, because nothing is drawn
	// otherwise.
	if (select_car01)
	{  
		// This adds health once a frame while the car is inside: OnGUI runs once per GUI event, so
		// only the repaint pass adds. The check comes before the add, so one step can carry health
		// slightly past 100.
		if(car_live.health < 100 && Event.current.type == EventType.Repaint)
		{car_live.health += Time.deltaTime * 1.5f;}
		
		// A 720 by 400 panel centred on the screen. Every other position is a fixed pixel offset
		// from the screen centre, so the layout does not scale with resolution.
		GUI.DrawTexture(new Rect(Screen.width/2-360, Screen.height/2-200, 720, 400), GUIAS_main);
	
		
		// save.language_ru switches only the headings and the steering label. The purchase logic
		// below is the same in both languages.
		if (save.language_ru)
		{
			GUI.Label (new Rect(Screen.width/2-80, Screen.height/2-190, 200, 50), "Улучшения");
			
			GUI.Label (new Rect(Screen.width/2-210, Screen.height/2-135, 400, 50), "Двигатель");
			GUI.Label (new Rect(Screen.width/2+145, Screen.height/2-135, 400, 50), "Бензобак");
			GUI.Label (new Rect(Screen.width/2-215, Screen.height/2+25, 400, 50), "Трансмиссия");
			GUI.Label (new Rect(Screen.width/2+145, Screen.height/2+25, 400, 50), "Управление");
			
			// Smaller size for the two-line descriptions. It is set back to 28 at the end of the
			// branch so the price labels drawn later use the larger size.
			GUI.skin.label.fontSize = 20;
			GUI.Label (new Rect(Screen.width/2-210, Screen.height/2-95, 400, 50), "Увеличение мощности");
			GUI.Label (new Rect(Screen.width/2-210, Screen.height/2-70, 400, 50), "двигателя");
			
			GUI.Label (new Rect(Screen.width/2+145, Screen.height/2-95, 400, 50), "Уменьшение расхода");
			GUI.Label (new Rect(Screen.width/2+145, Screen.height/2-70, 400, 50), "топлива");
			
			GUI.Label (new Rect(Screen.width/2-210, Screen.height/2+65, 400, 50), "Увеличение");
			GUI.Label (new Rect(Screen.width/2-210, Screen.height/2+90, 400, 50), "максимальной скорости");
			
			GUI.Label (new Rect(Screen.width/2+145, Screen.height/2+65, 400, 50), "Выбор управления");
		
			
			GUI.skin.label.fontSize = 28;
			
		}
		else
		{
			GUI.Label (new Rect(Screen.width/2-80, Screen.height/2-190, 200, 50), "Upgrades");
			
			GUI.Label (new Rect(Screen.width/2-210, Screen.height/2-135, 400, 50), "Engine");
			GUI.Label (new Rect(Screen.width/2+145, Screen.height/2-135, 400, 50), "Gas-tank");
			// This heading sits above the maximum-speed buttons, not above a separate gearbox
			// setting.
			GUI.Label (new Rect(Screen.width/2-215, Screen.height/2+25, 400, 50), "Transmission");
			GUI.Label (new Rect(Screen.width/2+145, Screen.height/2+25, 400, 50), "Control");
			
			// Same font size switch as in the Russian branch.
			GUI.skin.label.fontSize = 20;
			GUI.Label (new Rect(Screen.width/2-210, Screen.height/2-95, 400, 50), "Power increase");
			GUI.Label (new Rect(Screen.width/2-210, Screen.height/2-70, 400, 50), "engine");
			
			GUI.Label (new Rect(Screen.width/2+145, Screen.height/2-95, 400, 50), "Reducing flow");
			GUI.Label (new Rect(Screen.width/2+145, Screen.height/2-70, 400, 50), "fuel");
			
			GUI.Label (new Rect(Screen.width/2-210, Screen.height/2+65, 400, 50), "Increase"); 
			GUI.Label (new Rect(Screen.width/2-210, Screen.height/2+90, 400, 50), "maximum speed");
			
			GUI.Label (new Rect(Screen.width/2+145, Screen.height/2+65, 400, 50), "Change control");
											
			GUI.skin.label.fontSize = 28;
																
		}
			
			// Engine tiers: the current level picks which block draws. The blocks are separate ifs
			// rather than else-if, so a purchase that raises the level also runs the next block in
			// the same call, which draws the next tier's buttons at the same place.
			if (car01_enginebool == 0)
			{
				// Coin button for tier 1. The check uses >=, so an exact balance buys the tier and
				// leaves 0. A click with too little money does nothing and shows no message.
				if (GUI.Button(new Rect(Screen.width/2-210, Screen.height/2-35, 100, 45), GUIAS_button1small,  ""))
					{if (money.money1 >= 400)
					{
						// Each purchase runs in this order: apply the stat, raise the level, store
						// it, then charge. The level field must change here so the following calls
						// offer the next tier instead of selling this one again.
						car01.GetComponent<RCCCarControllerV2>().engineTorque = engine1lvl;
						car01_enginebool = 1;
						PlayerPrefs.SetFloat("car01_engineLVL", car01_enginebool);
						
						money.money1 -= 400; 
						
						// This flag is set after every completed purchase or steering toggle;
						// clicks that fail the price check leave it alone.
						rotator_reclam.reclam_on_easy = true;
					}
					}
				// Price text is drawn over the button. Four-digit prices use an x offset 10 pixels
				// further left.
				GUI.Label (new Rect(Screen.width/2-190, Screen.height/2-30, 229, 62), "400");
				

				
				// Crystal alternative for the same tier. It gives exactly the same torque and
				// level as the coin button.
				if (GUI.Button(new Rect(Screen.width/2-100, Screen.height/2-35, 85, 45), GUIAS_button2, ""))
					{if (money.crystal1 >= 2)
					{
						car01.GetComponent<RCCCarControllerV2>().engineTorque = engine1lvl;
						car01_enginebool = 1;
						PlayerPrefs.SetFloat("car01_engineLVL", car01_enginebool);
						
						money.crystal1 -= 2; 
						
						rotator_reclam.reclam_on_easy = true;
					}
					}
				GUI.Label (new Rect(Screen.width/2-85, Screen.height/2-30, 229, 62), "2");
				
			}
			
			
			// Level 1: the next tier costs 700 coins or 3 crystals, and one pip marks the level
			// already owned.
			if (car01_enginebool == 1)
			{
				if (GUI.Button(new Rect(Screen.width/2-210, Screen.height/2-35, 100, 45), GUIAS_button1small,  ""))
					{if (money.money1 >= 700)
					{
						car01.GetComponent<RCCCarControllerV2>().engineTorque = engine2lvl;
						car01_enginebool = 2;
						PlayerPrefs.SetFloat("car01_engineLVL", car01_enginebool);
						
						money.money1 -= 700; 
						
						rotator_reclam.reclam_on_easy = true;
					}
					}
				GUI.Label (new Rect(Screen.width/2-190, Screen.height/2-30, 229, 62), "700");
				
				if (GUI.Button(new Rect(Screen.width/2-100, Screen.height/2-35, 85, 45), GUIAS_button2, ""))
					{if (money.crystal1 >= 3)
					{
						car01.GetComponent<RCCCarControllerV2>().engineTorque = engine2lvl;
						car01_enginebool = 2;
						PlayerPrefs.SetFloat("car01_engineLVL", car01_enginebool);
						
						money.crystal1 -= 3;
						
						rotator_reclam.reclam_on_easy = true;
					}
					}
				GUI.Label (new Rect(Screen.width/2-85, Screen.height/2-30, 229, 62), "3");
					
					
					// Engine pips sit at x offsets -340, -315, -289 and -264 from the centre, one
					// for each owned level.
					GUI.DrawTexture(new Rect(Screen.width/2-340, Screen.height/2-7, 23, 14), GUIAS_green);
			}
			
			
			// Level 2: the next tier costs 1100 coins or 5 crystals, and two pips are shown.
			if (car01_enginebool == 2)
			{
				if (GUI.Button(new Rect(Screen.width/2-210, Screen.height/2-35, 100, 45), GUIAS_button1small,  ""))
					{if (money.money1 >= 1100)
					{
						car01.GetComponent<RCCCarControllerV2>().engineTorque = engine3lvl;
						car01_enginebool = 3;
						PlayerPrefs.SetFloat("car01_engineLVL", car01_enginebool);
						
						money.money1 -= 1100; 
						
						rotator_reclam.reclam_on_easy = true;
					}
					}
				GUI.Label (new Rect(Screen.width/2-200, Screen.height/2-30, 229, 62), "1100");
				
				if (GUI.Button(new Rect(Screen.width/2-100, Screen.height/2-35, 85, 45), GUIAS_button2, ""))
					{if (money.crystal1 >= 5)
					{
						car01.GetComponent<RCCCarControllerV2>().engineTorque = engine3lvl;
						car01_enginebool = 3;
						PlayerPrefs.SetFloat("car01_engineLVL", car01_enginebool);
						
						money.crystal1 -= 5; 
						
						rotator_reclam.reclam_on_easy = true;
					}
					}
				GUI.Label (new Rect(Screen.width/2-85, Screen.height/2-30, 229, 62), "5");
				
				GUI.DrawTexture(new Rect(Screen.width/2-340, Screen.height/2-7, 23, 14), GUIAS_green);
				GUI.DrawTexture(new Rect(Screen.width/2-315, Screen.height/2-7, 23, 14), GUIAS_green);
				
			}
			
			
			// Level 3: the last tier costs 1600 coins or 7 crystals, and three pips are shown.
			if (car01_enginebool == 3)
			{
				if (GUI.Button(new Rect(Screen.width/2-210, Screen.height/2-35, 100, 45), GUIAS_button1small,  ""))
					{if (money.money1 >= 1600)
					{
						car01.GetComponent<RCCCarControllerV2>().engineTorque = engine4lvl;
						car01_enginebool = 4;
						PlayerPrefs.SetFloat("car01_engineLVL", car01_enginebool);
						
						money.money1 -= 1600; 
						
						rotator_reclam.reclam_on_easy = true;
					}
					}
				GUI.Label (new Rect(Screen.width/2-200, Screen.height/2-30, 229, 62), "1600");
				
				
				if (GUI.Button(new Rect(Screen.width/2-100, Screen.height/2-35, 85, 45), GUIAS_button2, ""))
					{if (money.crystal1 >= 7)
					{
						car01.GetComponent<RCCCarControllerV2>().engineTorque = engine4lvl;
						car01_enginebool = 4;
						PlayerPrefs.SetFloat("car01_engineLVL", car01_enginebool);
						
						money.crystal1 -= 7; 
						
						rotator_reclam.reclam_on_easy = true;
					}
					}
				GUI.Label (new Rect(Screen.width/2-95, Screen.height/2-30, 229, 62), "7");
				
				GUI.DrawTexture(new Rect(Screen.width/2-340, Screen.height/2-7, 23, 14), GUIAS_green);
				GUI.DrawTexture(new Rect(Screen.width/2-315, Screen.height/2-7, 23, 14), GUIAS_green);
				GUI.DrawTexture(new Rect(Screen.width/2-289, Screen.height/2-7, 23, 14), GUIAS_green);
			}
			
			
			// Top level: the button is still drawn, but its click does nothing and no crystal
			// button appears. The label reads MAX and all four pips are shown.
			if (car01_enginebool == 4)
			{
				if (GUI.Button(new Rect(Screen.width/2-210, Screen.height/2-35, 100, 45), GUIAS_button1small,  ""))
					{}
				GUI.Label (new Rect(Screen.width/2-190, Screen.height/2-30, 229, 62), "MAX");
				
				GUI.DrawTexture(new Rect(Screen.width/2-340, Screen.height/2-7, 23, 14), GUIAS_green);
				GUI.DrawTexture(new Rect(Screen.width/2-315, Screen.height/2-7, 23, 14), GUIAS_green);
				GUI.DrawTexture(new Rect(Screen.width/2-289, Screen.height/2-7, 23, 14), GUIAS_green);
				GUI.DrawTexture(new Rect(Screen.width/2-264, Screen.height/2-7, 23, 14), GUIAS_green);
			}
			
//######################################//
			
			if (car01_speedbool == 0)
			{
				// The speed row mirrors the engine row 163 pixels lower and writes maxspeed. Its
				// tiers cost 350 or 2, 650 or 3, 1000 or 5, and 1500 or 7 (coins or crystals).
				if (GUI.Button(new Rect(Screen.width/2-210, Screen.height/2+128, 100, 45), GUIAS_button1small,  ""))
					{if (money.money1 >= 350)
					{
						car01.GetComponent<RCCCarControllerV2>().maxspeed = speed1lvl;
						car01_speedbool = 1;
						PlayerPrefs.SetFloat("car01_speedLVL", car01_speedbool);
						
						money.money1 -= 350;
						
						rotator_reclam.reclam_on_easy = true; 
					}
					}
				// Placed like the engine price, 5 pixels below the top of the button.
				GUI.Label (new Rect(Screen.width/2-190, Screen.height/2+133, 229, 62), "350");

				

				
				if (GUI.Button(new Rect(Screen.width/2-100, Screen.height/2+128, 85, 45), GUIAS_button2, ""))
					{if (money.crystal1 >= 2)
					{
						car01.GetComponent<RCCCarControllerV2>().maxspeed = speed1lvl;
						car01_speedbool = 1;
						PlayerPrefs.SetFloat("car01_speedLVL", car01_speedbool);
						
						money.crystal1 -= 2;
						
						rotator_reclam.reclam_on_easy = true;
					}
					}
				GUI.Label (new Rect(Screen.width/2-85, Screen.height/2+133, 229, 62), "2");
				
			}
			
			
			if (car01_speedbool == 1)
			{
				if (GUI.Button(new Rect(Screen.width/2-210, Screen.height/2+128, 100, 45), GUIAS_button1small,  ""))
					{if (money.money1 >= 650)
					{
						car01.GetComponent<RCCCarControllerV2>().maxspeed = speed2lvl;
						car01_speedbool = 2;
						PlayerPrefs.SetFloat("car01_speedLVL", car01_speedbool);
						
						money.money1 -= 650;
						
						rotator_reclam.reclam_on_easy = true;
					}
					}
				GUI.Label (new Rect(Screen.width/2-190, Screen.height/2+133, 229, 62), "650");
				
				if (GUI.Button(new Rect(Screen.width/2-100, Screen.height/2+128, 85, 45), GUIAS_button2, ""))
					{if (money.crystal1 >= 3)
					{
						car01.GetComponent<RCCCarControllerV2>().maxspeed = speed2lvl;
						car01_speedbool = 2;
						PlayerPrefs.SetFloat("car01_speedLVL", car01_speedbool);
						
						money.crystal1 -= 3; 
						
						rotator_reclam.reclam_on_easy = true;
					}
					}
				GUI.Label (new Rect(Screen.width/2-85, Screen.height/2+133, 229, 62), "3");
				
				// Speed pips use the same x offsets as the engine pips, at y +157.
				GUI.DrawTexture(new Rect(Screen.width/2-340, Screen.height/2+157, 23, 14), GUIAS_green);
			}
			
			
			if (car01_speedbool == 2)
			{
				if (GUI.Button(new Rect(Screen.width/2-210, Screen.height/2+128, 100, 45), GUIAS_button1small,  ""))
					{if (money.money1 >= 1000)
					{
						car01.GetComponent<RCCCarControllerV2>().maxspeed = speed3lvl;
						car01_speedbool = 3;
						PlayerPrefs.SetFloat("car01_speedLVL", car01_speedbool);
						
						money.money1 -= 1000;
						
						rotator_reclam.reclam_on_easy = true;
					}
					}
				GUI.Label (new Rect(Screen.width/2-200, Screen.height/2+133, 229, 62), "1000");
				
				if (GUI.Button(new Rect(Screen.width/2-100, Screen.height/2+128, 85, 45), GUIAS_button2, ""))
					{if (money.crystal1 >= 5)
					{
						car01.GetComponent<RCCCarControllerV2>().maxspeed = speed3lvl;
						car01_speedbool = 3;
						PlayerPrefs.SetFloat("car01_speedLVL", car01_speedbool);
						
						money.crystal1 -= 5;
						
						rotator_reclam.reclam_on_easy = true;
					}
					}
				GUI.Label (new Rect(Screen.width/2-85, Screen.height/2+133, 229, 62), "5");
				
				GUI.DrawTexture(new Rect(Screen.width/2-340, Screen.height/2+157, 23, 14), GUIAS_green);
				GUI.DrawTexture(new Rect(Screen.width/2-315, Screen.height/2+157, 23, 14), GUIAS_green);
				
			}
			
			
			if (car01_speedbool == 3)
			{
				if (GUI.Button(new Rect(Screen.width/2-210, Screen.height/2+128, 100, 45), GUIAS_button1small,  ""))
					{if (money.money1 >= 1500)
					{
						car01.GetComponent<RCCCarControllerV2>().maxspeed = speed4lvl;
						car01_speedbool = 4;
						PlayerPrefs.SetFloat("car01_speedLVL", car01_speedbool);
						
						money.money1 -= 1500;
						
						rotator_reclam.reclam_on_easy = true;
					}
					}
				GUI.Label (new Rect(Screen.width/2-200, Screen.height/2+133, 229, 62), "1500");
				
				
				if (GUI.Button(new Rect(Screen.width/2-100, Screen.height/2+128, 85, 45), GUIAS_button2, ""))
					{if (money.crystal1 >= 7)
					{
						car01.GetComponent<RCCCarControllerV2>().maxspeed = speed4lvl;
						car01_speedbool = 4;
						PlayerPrefs.SetFloat("car01_speedLVL", car01_speedbool);
						
						money.crystal1 -= 7;
						
						rotator_reclam.reclam_on_easy = true;
					}
					}
				GUI.Label (new Rect(Screen.width/2-95, Screen.height/2+133, 229, 62), "7");
				
				GUI.DrawTexture(new Rect(Screen.width/2-340, Screen.height/2+157, 23, 14), GUIAS_green);
				GUI.DrawTexture(new Rect(Screen.width/2-315, Screen.height/2+157, 23, 14), GUIAS_green);
				GUI.DrawTexture(new Rect(Screen.width/2-289, Screen.height/2+157, 23, 14), GUIAS_green);
			}
			
			
			// Maximum speed reached: the button is inert and only MAX and the four pips are drawn.
			if (car01_speedbool == 4)
			{
				if (GUI.Button(new Rect(Screen.width/2-210, Screen.height/2+128, 100, 45), GUIAS_button1small,  ""))
					{}
				
				
				GUI.Label (new Rect(Screen.width/2-190, Screen.height/2+133, 229, 62), "MAX");
				
				GUI.DrawTexture(new Rect(Screen.width/2-340, Screen.height/2+157, 23, 14), GUIAS_green);
				GUI.DrawTexture(new Rect(Screen.width/2-315, Screen.height/2+157, 23, 14), GUIAS_green);
				GUI.DrawTexture(new Rect(Screen.width/2-289, Screen.height/2+157, 23, 14), GUIAS_green);
				GUI.DrawTexture(new Rect(Screen.width/2-264, Screen.height/2+157, 23, 14), GUIAS_green);
			}
			
//######################################//
			
			if (car01_benzinbool == 0)
			{
				// The fuel row sits in the right column at the engine row's height. Its tiers cost
				// 300 or 2, 650 or 3, 1050 or 5, and 1600 or 8, so the top crystal price is 8
				// rather than the 7 of the other rows.
				if (GUI.Button(new Rect(Screen.width/2+147, Screen.height/2-35, 100, 45), GUIAS_button1small,  ""))
					{if (money.money1 >= 300)
					{
						// Every fuel purchase also refills Benzin to 100. It then sets both rates
						// from the base values captured in Start, so the result depends only on
						// the new level.
						car01.GetComponent<RCCCarControllerV2>().Benzin = 100;
						car01.GetComponent<RCCCarControllerV2>().Benzin_rate_gear = car01_benzingearstandart * benzin1lvl;
						car01.GetComponent<RCCCarControllerV2>().Benzin_rate_wait = car01_benzinwaitstandart * benzinw1lvl;
						car01_benzinbool = 1;
						PlayerPrefs.SetFloat("car01_benzinLVL", car01_benzinbool);
						
						money.money1 -= 300; 
						
						rotator_reclam.reclam_on_easy = true;
					}
					}
				GUI.Label (new Rect(Screen.width/2+165, Screen.height/2-30, 229, 62), "300");
				

				
				if (GUI.Button(new Rect(Screen.width/2+255, Screen.height/2-35, 85, 45), GUIAS_button2,  ""))
					{if (money.crystal1 >= 2)
					{
						car01.GetComponent<RCCCarControllerV2>().Benzin = 100;
						car01.GetComponent<RCCCarControllerV2>().Benzin_rate_gear = car01_benzingearstandart * benzin1lvl;
						car01.GetComponent<RCCCarControllerV2>().Benzin_rate_wait = car01_benzinwaitstandart * benzinw1lvl;
						car01_benzinbool = 1;
						PlayerPrefs.SetFloat("car01_benzinLVL", car01_benzinbool);
						
						money.crystal1 -= 2; 
						
						rotator_reclam.reclam_on_easy = true;
					}
					}
				GUI.Label (new Rect(Screen.width/2+270, Screen.height/2-30, 229, 62), "2");
				
			}
			
			
			if (car01_benzinbool == 1)
			{
				if (GUI.Button(new Rect(Screen.width/2+147, Screen.height/2-35, 100, 45), GUIAS_button1small,  ""))
					{if (money.money1 >= 650)
					{
						car01.GetComponent<RCCCarControllerV2>().Benzin = 100;
						car01.GetComponent<RCCCarControllerV2>().Benzin_rate_gear = car01_benzingearstandart * benzin2lvl;
						car01.GetComponent<RCCCarControllerV2>().Benzin_rate_wait = car01_benzinwaitstandart * benzinw2lvl;
						car01_benzinbool = 2;
						PlayerPrefs.SetFloat("car01_benzinLVL", car01_benzinbool);
						
						money.money1 -= 650; 
						
						rotator_reclam.reclam_on_easy = true;
					}
					}
				GUI.Label (new Rect(Screen.width/2+165, Screen.height/2-30, 229, 62), "650");
				
				if (GUI.Button(new Rect(Screen.width/2+255, Screen.height/2-35, 85, 45), GUIAS_button2,  ""))
					{if (money.crystal1 >= 3)
					{
						car01.GetComponent<RCCCarControllerV2>().Benzin = 100;
						car01.GetComponent<RCCCarControllerV2>().Benzin_rate_gear = car01_benzingearstandart * benzin2lvl;
						car01.GetComponent<RCCCarControllerV2>().Benzin_rate_wait = car01_benzinwaitstandart * benzinw2lvl;
						car01_benzinbool = 2;
						PlayerPrefs.SetFloat("car01_benzinLVL", car01_benzinbool);
						
						money.crystal1 -= 3; 
						
						rotator_reclam.reclam_on_easy = true;
					}
					}
				GUI.Label (new Rect(Screen.width/2+270, Screen.height/2-30, 229, 62), "3");
				
				// Fuel pips start 11 pixels right of the centre and step about 25 pixels, like the
				// engine pips.
				GUI.DrawTexture(new Rect(Screen.width/2+11, Screen.height/2-7, 23, 14), GUIAS_green);
			}
			
			
			if (car01_benzinbool == 2)
			{
				if (GUI.Button(new Rect(Screen.width/2+147, Screen.height/2-35, 100, 45), GUIAS_button1small,  ""))
					{if (money.money1 >= 1050)
					{
						car01.GetComponent<RCCCarControllerV2>().Benzin = 100;
						car01.GetComponent<RCCCarControllerV2>().Benzin_rate_gear = car01_benzingearstandart * benzin3lvl;
						car01.GetComponent<RCCCarControllerV2>().Benzin_rate_wait = car01_benzinwaitstandart * benzinw3lvl;
						car01_benzinbool = 3;
						PlayerPrefs.SetFloat("car01_benzinLVL", car01_benzinbool);
						
						money.money1 -= 1050;
						
						rotator_reclam.reclam_on_easy = true;
					}
					}
				// Four-digit fuel prices move 10 pixels left, as in the other rows.
				GUI.Label (new Rect(Screen.width/2+155, Screen.height/2-30, 229, 62), "1050");
				
				if (GUI.Button(new Rect(Screen.width/2+255, Screen.height/2-35, 85, 45), GUIAS_button2,  ""))
					{if (money.crystal1 >= 5)
					{
						car01.GetComponent<RCCCarControllerV2>().Benzin = 100;
						car01.GetComponent<RCCCarControllerV2>().Benzin_rate_gear = car01_benzingearstandart * benzin3lvl;
						car01.GetComponent<RCCCarControllerV2>().Benzin_rate_wait = car01_benzinwaitstandart * benzinw3lvl;
						car01_benzinbool = 3;
						PlayerPrefs.SetFloat("car01_benzinLVL", car01_benzinbool);
						
						money.crystal1 -= 5;
						
						rotator_reclam.reclam_on_easy = true;
					}
					}
				GUI.Label (new Rect(Screen.width/2+270, Screen.height/2-30, 229, 62), "5");
				
				GUI.DrawTexture(new Rect(Screen.width/2+11, Screen.height/2-7, 23, 14), GUIAS_green);
				GUI.DrawTexture(new Rect(Screen.width/2+36, Screen.height/2-7, 23, 14), GUIAS_green);
				
			}
			
			
			if (car01_benzinbool == 3)
			{
				if (GUI.Button(new Rect(Screen.width/2+147, Screen.height/2-35, 100, 45), GUIAS_button1small,  ""))
					{if (money.money1 >= 1600)
					{
						car01.GetComponent<RCCCarControllerV2>().Benzin = 100;
						car01.GetComponent<RCCCarControllerV2>().Benzin_rate_gear = car01_benzingearstandart * benzin4lvl;
						car01.GetComponent<RCCCarControllerV2>().Benzin_rate_wait = car01_benzinwaitstandart * benzinw4lvl;
						car01_benzinbool = 4;
						PlayerPrefs.SetFloat("car01_benzinLVL", car01_benzinbool);
						
						money.money1 -= 1600;
						
						rotator_reclam.reclam_on_easy = true;
					}
					}
				GUI.Label (new Rect(Screen.width/2+155, Screen.height/2-30, 229, 62), "1600");
				
				if (GUI.Button(new Rect(Screen.width/2+255, Screen.height/2-35, 85, 45), GUIAS_button2,  ""))
					{if (money.crystal1 >= 8)
					{
						car01.GetComponent<RCCCarControllerV2>().Benzin = 100;
						car01.GetComponent<RCCCarControllerV2>().Benzin_rate_gear = car01_benzingearstandart * benzin4lvl;
						car01.GetComponent<RCCCarControllerV2>().Benzin_rate_wait = car01_benzinwaitstandart * benzinw4lvl;
						car01_benzinbool = 4;
						PlayerPrefs.SetFloat("car01_benzinLVL", car01_benzinbool);
						
						money.crystal1 -= 8;
						
						rotator_reclam.reclam_on_easy = true;
					}
					}
				// The single-digit 8 is placed 10 pixels left of the other crystal prices in this
				// row.
				GUI.Label (new Rect(Screen.width/2+260, Screen.height/2-30, 229, 62), "8");
				
				GUI.DrawTexture(new Rect(Screen.width/2+11, Screen.height/2-7, 23, 14), GUIAS_green);
				GUI.DrawTexture(new Rect(Screen.width/2+36, Screen.height/2-7, 23, 14), GUIAS_green);
				GUI.DrawTexture(new Rect(Screen.width/2+62, Screen.height/2-7, 23, 14), GUIAS_green);
			}
			
			
			// Top fuel level: the button is inert, MAX is shown, and all four pips sit right of
			// the centre.
			if (car01_benzinbool == 4)
			{
				if (GUI.Button(new Rect(Screen.width/2+147, Screen.height/2-35, 100, 45), GUIAS_button1small,  ""))
					{}
				GUI.Label (new Rect(Screen.width/2+165, Screen.height/2-30, 229, 62), "MAX");
				
				GUI.DrawTexture(new Rect(Screen.width/2+11, Screen.height/2-7, 23, 14), GUIAS_green);
				GUI.DrawTexture(new Rect(Screen.width/2+36, Screen.height/2-7, 23, 14), GUIAS_green);
				GUI.DrawTexture(new Rect(Screen.width/2+62, Screen.height/2-7, 23, 14), GUIAS_green);
				GUI.DrawTexture(new Rect(Screen.width/2+87, Screen.height/2-7, 23, 14), GUIAS_green);

			}
			
//###########################################//
			if (car01_controlbool == 0)
			{
				// Free toggle with no price check: a click in button mode turns on steering-wheel
				// control and stores 1.
				if (GUI.Button(new Rect(Screen.width/2+147, Screen.height/2+100, 270, 45), GUIAS_button1, ""))
					{
						car01.GetComponent<RCCCarControllerV2>().steeringWheelControl = true;
						car01_controlbool = 1;
						PlayerPrefs.SetFloat("car01_controlLVL", car01_controlbool);
						
						rotator_reclam.reclam_on_easy = true; 
					}
					
				// The label names the mode a click switches to, not the mode currently in use.
				if (save.language_ru)
				{
					GUI.Label (new Rect(Screen.width/2+163, Screen.height/2+105, 229, 62), "РУЛЕВОЕ");
				}
				else
				{
					GUI.Label (new Rect(Screen.width/2+163, Screen.height/2+105, 229, 62), "STEERING");
				}
					
			}
			
			// This is also a separate if, so after a switch to 1 above, this block runs in the
			// same call and draws its button on the same rectangle.
			if (car01_controlbool == 1)
			{
				if (GUI.Button(new Rect(Screen.width/2+147, Screen.height/2+100, 270, 45), GUIAS_button1, ""))
					{
						// Switching back stores 0, which Start reads as button driving on the next
						// load.
						car01.GetComponent<RCCCarControllerV2>().steeringWheelControl = false;
						car01_controlbool = 0;
						PlayerPrefs.SetFloat("car01_controlLVL", car01_controlbool);
						
						rotator_reclam.reclam_on_easy = true; 
					}
				
				if (save.language_ru)
				{
					GUI.Label (new Rect(Screen.width/2+168, Screen.height/2+105, 229, 62), "КНОПКИ");
				}
				else
				{
					GUI.Label (new Rect(Screen.width/2+168, Screen.height/2+105, 229, 62), "BUTTONS");
				}
			}
			
		

	
	}
	

	
	
}
}
