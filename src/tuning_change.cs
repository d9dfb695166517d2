/*
 * Runs a tuning shop for one car with four add-ons: car01_spoiler, the three car01_truba objects,
 * car01_air and the car01_windowmat colour. Start reads each add-on's saved 0 or 1 state from
 * PlayerPrefs and applies it to the scene. OnGUI draws the shop only while select_car01 is true,
 * which the trigger callbacks set when a collider tagged "car01" enters and clear when it leaves.
 * Each add-on can be bought with either of two currencies or removed. Every completed buy or
 * remove click updates the scene, the matching float field and its PlayerPrefs key together, so
 * the saved state and the visible car stay in step across sessions.
 */
using UnityEngine;

public class tuning_change : MonoBehaviour {
	public GameObject car01;
	public GameObject car01_spoiler;
	
	/// <summary>
	/// The three exhaust objects are always switched on and off together, both in Start and in
	/// OnGUI.
	/// </summary>
	public GameObject car01_truba;
	public GameObject car01_truba_ex;
	public GameObject car01_truba_ex2;
	
	public GameObject car01_air;
	
	/// <summary>
	/// If this is a shared material asset, changing its colour also changes every other renderer
	/// that uses the same material.
	/// </summary>
	public Material car01_windowmat;
	
	public bool select_car01;
	
	/// <summary>
	/// Each of these four holds 0 (not fitted) or 1 (fitted). They are floats because they
	/// round-trip through PlayerPrefs.GetFloat and SetFloat. OnGUI tests for exact equality, so any
	/// other stored value draws no buttons for that add-on.
	/// </summary>
	private float car01_spoilerbool;
	private float car01_trubabool;
	private float car01_airbool;
	private float car01_windowbool;
	
	public Texture2D GUIAS_main;
	
	public Texture2D GUIAS_button1;
	public Texture2D GUIAS_button1small;
	public Texture2D GUIAS_button2;
	
	public Font GUIAS_font;
	
	/// <summary>
	/// akvarium is the window colour when no tint is fitted, and tonirovka is the colour after
	/// buying the tint. Both default to the same dark grey, so the two look identical unless one is
	/// changed in the Inspector.
	/// </summary>
	public Color akvarium=new Color(0.2f, 0.2f, 0.2f);
	public Color tonirovka=new Color(0.2f, 0.2f, 0.2f);
	
	void Start()
	{
		// A missing key counts as never bought, so the value is 0 and the object is hidden, while
		// a saved 1 shows it. A stored value other than 0 or 1 matches neither branch and leaves
		// the object as it was placed in the scene.
		if (PlayerPrefs.HasKey("car01_spoilerLVL"))
		{
			car01_spoilerbool = PlayerPrefs.GetFloat("car01_spoilerLVL");
		}
		else
		{
			car01_spoilerbool = 0;
		}
		
		if (car01_spoilerbool == 0)
		{
			car01_spoiler.active=false;
		}
		if (car01_spoilerbool == 1)
		{
			car01_spoiler.active=true;
		}
		if (PlayerPrefs.HasKey("car01_trubaLVL"))
		{
			car01_trubabool = PlayerPrefs.GetFloat("car01_trubaLVL");
		}
		else
		{
			car01_trubabool = 0;
		}
		
		if (car01_trubabool == 0)
		{
			car01_truba.active=false;
			car01_truba_ex.active=false;
			car01_truba_ex2.active=false;
		}
		if (car01_trubabool == 1)
		{
			car01_truba.active=true;
			car01_truba_ex.active=true;
			car01_truba_ex2.active=true;
		}
		if (PlayerPrefs.HasKey("car01_airLVL"))
		{
			car01_airbool = PlayerPrefs.GetFloat("car01_airLVL");
		}
		else
		{
			car01_airbool = 0;
		}
		
		if (car01_airbool == 0)
		{
			car01_air.active=false;
		}
		if (car01_airbool == 1)
		{
			car01_air.active=true;
		}
		if (PlayerPrefs.HasKey("car01_windowLVL"))
		{
			car01_windowbool = PlayerPrefs.GetFloat("car01_windowLVL");
		}
		else
		{
			car01_windowbool = 0;
		}
		
		if (car01_windowbool == 0)
		{
			car01_windowmat.color=akvarium;
		}
		if (car01_windowbool == 1)
		{
			car01_windowmat.color=tonirovka;
		}
	}
	
	
	// Update is called once per frame
	void Update () {

	}


	/// <summary>
	/// These callbacks fire only if this object's collider is a trigger and one of the two objects
	/// has a Rigidbody. Colliders with other tags are ignored.
	/// </summary>
	void OnTriggerEnter(Collider other)
	{
		if (other.CompareTag ("car01"))
		{
				select_car01=true;
		}
	}

	/// <summary>
	/// Clearing the flag hides the panel and stops the repair in OnGUI from the next GUI event on.
	/// </summary>
	void OnTriggerExit(Collider other)
	{
		if (other.CompareTag ("car01"))
		{
			select_car01=false;
		}
	}

	/// <summary>
	/// OnGUI can run several times per frame, once for each GUI event. The font size is set to 28
	/// on every entry, dropped to 20 for the description lines, then set back to 28 so the price
	/// and Remove labels below use the large size.
	/// </summary>
	void OnGUI()
	{
		GUI.skin.label.fontSize=28;
		GUI.skin.label.normal.textColor=Color.black;
		GUI.skin.font = GUIAS_font;
		if (select_car01 == true)
		{
			// OnGUI can be called several times per frame for different GUI events, so repair runs
			// only in the repaint pass and gains 1.5 × deltaTime a frame. The check happens before
			// adding, so health can end slightly above 100.
			if (car_live.health < 100 && Event.current.type == EventType.Repaint)
			{
				car_live.health += Time.deltaTime * 1.5f;
			}
			// Every rect is offset from the screen centre, so the layout stays centred at any
			// resolution. On 1920×1080 the 720×400 panel spans from (600, 340) to (1320, 740).
			GUI.DrawTexture(new Rect(Screen.width/2 - 360, Screen.height/2 - 200, 720, 400),GUIAS_main);
			// Only the label text differs between the two languages; every position is the same in
			// both branches.
			if (save.language_ru == true)
			{
				GUI.Label(new Rect(Screen.width/2 - 80, Screen.height/2 - 190, 200, 50), "Тюнинг");
				GUI.Label(new Rect(Screen.width/2 - 210, Screen.height/2 - 135, 400, 50), "Спойлер");
				GUI.Label(new Rect(Screen.width/2 + 145, Screen.height/2 - 135, 400, 50), "Выхлоп");
				GUI.Label(new Rect(Screen.width/2 - 215, Screen.height/2 + 25, 400, 50), "Молдинги");
				GUI.Label(new Rect(Screen.width/2 + 145, Screen.height/2 + 25, 400, 50), "Тонировка");
				GUI.skin.label.fontSize=20;
				GUI.Label(new Rect(Screen.width/2 - 210, Screen.height/2 - 95, 400, 50), "Установка спортивного");
				GUI.Label(new Rect(Screen.width/2 - 210, Screen.height/2 - 70, 400, 50), "спойлера");
				GUI.Label(new Rect(Screen.width/2 + 145, Screen.height/2 - 95, 400, 50), "Установка спортивной");
				GUI.Label(new Rect(Screen.width/2 + 145, Screen.height/2 - 70, 400, 50), "выхлопной трубы");
				GUI.Label(new Rect(Screen.width/2 - 210, Screen.height/2 + 65, 400, 50), "Воздухозаборники");
				GUI.Label(new Rect(Screen.width/2 - 210, Screen.height/2 + 90, 400, 50), "на капот и крышу");
				GUI.Label(new Rect(Screen.width/2 + 145, Screen.height/2 + 65, 400, 50), "Затонировать стекла");
				GUI.skin.label.fontSize=28;
			}else{
				GUI.Label(new Rect(Screen.width/2 - 80, Screen.height/2 - 190, 200, 50), "Tuning");
				GUI.Label(new Rect(Screen.width/2 - 210, Screen.height/2 - 135, 400, 50), "Spoiler");
				GUI.Label(new Rect(Screen.width/2 + 145, Screen.height/2 - 135, 400, 50), "Exhaust");
				GUI.Label(new Rect(Screen.width/2 - 215, Screen.height/2 + 25, 400, 50), "Moldings");
				GUI.Label(new Rect(Screen.width/2 + 145, Screen.height/2 + 25, 400, 50), "Toning");
				
				GUI.skin.label.fontSize=20;
				GUI.Label(new Rect(Screen.width/2 - 210, Screen.height/2 - 95, 400, 50), "Installation of a");
				GUI.Label(new Rect(Screen.width/2 - 210, Screen.height/2 - 70, 400, 50), "sports spoiler");
				GUI.Label(new Rect(Screen.width/2 + 145, Screen.height/2 - 95, 400, 50), "Installing a sport");
				GUI.Label(new Rect(Screen.width/2 + 145, Screen.height/2 - 70, 400, 50), "exhaust");
				GUI.Label(new Rect(Screen.width/2 - 210, Screen.height/2 + 65, 400, 50), "Air intakes on the");
				GUI.Label(new Rect(Screen.width/2 - 210, Screen.height/2 + 90, 400, 50), "hood and roof");
				GUI.Label(new Rect(Screen.width/2 + 145, Screen.height/2 + 65, 400, 50), "Toned glass");
				GUI.skin.label.fontSize=28;
			}

			// Each add-on that is not fitted shows two buy buttons at the same height: the left
			// one charges money.money1 and the right one charges money.crystal1. The balance is
			// checked with >= before subtracting, so a balance of exactly 1000 buys the spoiler
			// and leaves 0, while 999 does nothing.
			if (car01_spoilerbool == 0)
			{
				if (GUI.Button(new Rect(Screen.width/2 - 210, Screen.height/2 - 35, 100, 45), GUIAS_button1small,string.Empty))
				{
						if (money.money1 >= 1000)
						{
							car01_spoiler.active=true;
							car01_spoilerbool=1;
							PlayerPrefs.SetFloat("car01_spoilerLVL", car01_spoilerbool);
							money.money1=money.money1-1000;
							// Every successful purchase and every removal sets this flag; a click
							// without enough funds does not set it.
							rotator_reclam.reclam_on_easy=true;
						}
				}
				// Each price label is drawn after its button, so the text sits on top of the
				// button texture.
				GUI.Label(new Rect(Screen.width/2 - 190, Screen.height/2 - 30, 229, 62), "1000");

				if (GUI.Button(new Rect(Screen.width/2 - 100, Screen.height/2 - 35, 85, 45), GUIAS_button2,string.Empty))
				{
					if (money.crystal1 >= 5)
					{
						car01_spoiler.active=true;
						car01_spoilerbool=1;
						PlayerPrefs.SetFloat("car01_spoilerLVL", car01_spoilerbool);
						money.crystal1=money.crystal1-5;
						rotator_reclam.reclam_on_easy=true;
					}
				}
				GUI.Label(new Rect(Screen.width/2 - 85, Screen.height/2 - 30, 229, 62), "5");
			}
			// This check runs after the purchase block, so a purchase made in this GUI event is
			// followed in the same event by the Remove button being drawn.
			if (car01_spoilerbool == 1)
			{
				// Removal is free and refunds nothing. It only hides the spoiler, resets the field
				// and saves 0.
				if (GUI.Button(new Rect(Screen.width/2 - 210, Screen.height/2 - 35, 150, 45), GUIAS_button1,string.Empty))
				{
					car01_spoiler.active=false;
					car01_spoilerbool=0;
					PlayerPrefs.SetFloat("car01_spoilerLVL", car01_spoilerbool);
					rotator_reclam.reclam_on_easy=true;
				}
				if (save.language_ru == true)
				{
					GUI.Label(new Rect(Screen.width/2 - 190, Screen.height/2 - 33, 229, 62), "Убрать");
				}
				else
				{
					GUI.Label(new Rect(Screen.width/2 - 190, Screen.height/2 - 33, 229, 62), "Remove");
				}
			}

			// Uses the same pattern as the spoiler in the lower-left slot, priced at 750 money or
			// 4 crystals.
			if (car01_airbool == 0)
			{
				if (GUI.Button(new Rect(Screen.width/2 - 210, Screen.height/2 + 128, 100, 45), GUIAS_button1small,string.Empty))
				{
					if (money.money1 >= 750)
					{
						car01_air.active=true;
						car01_airbool=1;
						PlayerPrefs.SetFloat("car01_airLVL", car01_airbool);
						money.money1=money.money1-750;
						rotator_reclam.reclam_on_easy=true;
					}
				}
				GUI.Label(new Rect(Screen.width/2 - 190, Screen.height/2 + 133, 229, 62), "750");
				
				if (GUI.Button(new Rect(Screen.width/2 - 100, Screen.height/2 + 128, 85, 45), GUIAS_button2,string.Empty))
				{
					if (money.crystal1 >= 4)
					{
						car01_air.active=true;
						car01_airbool=1;
						PlayerPrefs.SetFloat("car01_airLVL", car01_airbool);
						money.crystal1=money.crystal1-4;
						rotator_reclam.reclam_on_easy=true;
					}
				}
				GUI.Label(new Rect(Screen.width/2 - 85, Screen.height/2 + 133, 229, 62), "4");
			}
			if (car01_airbool == 1)
			{
				if (GUI.Button(new Rect(Screen.width/2 - 210, Screen.height/2 + 128, 150, 45), GUIAS_button1,string.Empty))
				{
					car01_air.active=false;
					car01_airbool=0;
					PlayerPrefs.SetFloat("car01_airLVL", car01_airbool);
					rotator_reclam.reclam_on_easy=true;
				}
				if (save.language_ru == true)
				{
					GUI.Label(new Rect(Screen.width/2 - 190, Screen.height/2 + 130, 229, 62), "Убрать");
				}
				else
				{
					GUI.Label(new Rect(Screen.width/2 - 190, Screen.height/2 + 130, 229, 62), "Remove");
				}
			}
			// The exhaust slot sits at the upper right and costs 750 money or 4 crystals. Buying
			// or removing toggles all three car01_truba objects at once.
			if (car01_trubabool == 0)
			{
				if (GUI.Button(new Rect(Screen.width/2 + 147, Screen.height/2 - 35, 100, 45), GUIAS_button1small,string.Empty))
				{
						if (money.money1 >= 750)
						{
							car01_truba.active=true;
							car01_truba_ex.active=true;
							car01_truba_ex2.active=true;
							car01_trubabool=1;
							PlayerPrefs.SetFloat("car01_trubaLVL", car01_trubabool);
							money.money1=money.money1-750;
							rotator_reclam.reclam_on_easy=true;
						}
				}
				GUI.Label(new Rect(Screen.width/2 + 165, Screen.height/2 - 30, 229, 62), "750");
				
				if (GUI.Button(new Rect(Screen.width/2 + 255, Screen.height/2 - 35, 85, 45), GUIAS_button2,string.Empty))
				{
					if (money.crystal1 >= 4)
					{
						car01_truba.active=true;
						car01_truba_ex.active=true;
						car01_truba_ex2.active=true;
						car01_trubabool=1;
						PlayerPrefs.SetFloat("car01_trubaLVL", car01_trubabool);
						money.crystal1=money.crystal1-4;
						rotator_reclam.reclam_on_easy=true;
					}
				}
				GUI.Label(new Rect(Screen.width/2 + 270, Screen.height/2 - 30, 229, 62), "4");
			}
			if (car01_trubabool == 1)
			{
				if (GUI.Button(new Rect(Screen.width/2 + 147, Screen.height/2 - 35, 150, 45), GUIAS_button1,string.Empty))
				{
					car01_truba.active=false;
					car01_truba_ex.active=false;
					car01_truba_ex2.active=false;
					car01_trubabool=0;
					PlayerPrefs.SetFloat("car01_trubaLVL", car01_trubabool);
					rotator_reclam.reclam_on_easy=true;
				}
				if (save.language_ru == true)
				{
					GUI.Label(new Rect(Screen.width/2 + 165, Screen.height/2 - 33, 229, 62), "Убрать");
				}
				else
				{
					GUI.Label(new Rect(Screen.width/2 + 165, Screen.height/2 - 33, 229, 62), "Remove");
				}
			}
			// The tint slot sits at the lower right and costs 500 money or 3 crystals. Buying sets
			// the material colour to tonirovka and removing restores akvarium, which matches what
			// Start applies from the saved key.
			if (car01_windowbool == 0)
			{
				if (GUI.Button(new Rect(Screen.width/2 + 147, Screen.height/2 + 128, 100, 45), GUIAS_button1small,string.Empty))
				{
						if (money.money1 >= 500)
						{
							car01_windowmat.color=tonirovka;
							car01_windowbool=1;
							PlayerPrefs.SetFloat("car01_windowLVL", car01_windowbool);
							money.money1=money.money1-500;
							rotator_reclam.reclam_on_easy=true;
						}
				}
				GUI.Label(new Rect(Screen.width/2 + 165, Screen.height/2 + 133, 229, 62), "500");
				
				if (GUI.Button(new Rect(Screen.width/2 + 255, Screen.height/2 + 128, 85, 45), GUIAS_button2,string.Empty))
				{
					if (money.crystal1 >= 3)
					{
						car01_windowmat.color=tonirovka;
						car01_windowbool=1;
						PlayerPrefs.SetFloat("car01_windowLVL", car01_windowbool);
						money.crystal1=money.crystal1-3;
						rotator_reclam.reclam_on_easy=true;
					}
				}
				GUI.Label(new Rect(Screen.width/2 + 270, Screen.height/2 + 133, 229, 62), "3");
			}
			if (car01_windowbool == 1)
			{
				if (GUI.Button(new Rect(Screen.width/2 + 147, Screen.height/2 + 128, 150, 45), GUIAS_button1,string.Empty))
				{
					car01_windowmat.color=akvarium;
					car01_windowbool=0;
					PlayerPrefs.SetFloat("car01_windowLVL", car01_windowbool);
					rotator_reclam.reclam_on_easy=true;
				}
				if (save.language_ru == true)
				{
					GUI.Label(new Rect(Screen.width/2 + 165, Screen.height/2 + 130, 229, 62), "Убрать");
				}
				else
				{
					GUI.Label(new Rect(Screen.width/2 + 165, Screen.height/2 + 130, 229, 62), "Remove");
				}
			}
		}
	}
}
