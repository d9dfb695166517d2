/*
 * Runs a garage panel for one car: while a collider tagged car01 is inside this object's trigger,
 * OnGUI draws a shop where the player buys a suspension level and one of three wheel sets, paying
 * with money1 or crystal1. Start reads the two levels saved under car01_TransLVL and
 * car01_WheelLVL and applies them: it moves the wheel collider object and points the car's
 * RCCCarControllerV2 wheel slots at the matching set. Each purchase makes the same change, saves
 * the new level, deducts the price and sets rotator_reclam.reclam_on_easy. The two level fields
 * are shared between Start and OnGUI, and they decide which rows show an installed badge instead
 * of buy buttons. While the panel is open it also raises car_live.health.
 */
using UnityEngine;

public class trans_change : MonoBehaviour {

	/// <summary>
	/// Car root; its RCCCarControllerV2 holds the four active wheel slots and the prepared sets
	/// with suffix 0, 1 and 2, which Start and the wheel buttons copy into those slots.
	/// </summary>
	public GameObject car01;
	/// <summary>
	/// Only the y of this object's local position changes between suspension levels; x stays 0 and
	/// z stays 0.169 in every assignment.
	/// </summary>
	public GameObject car01_wheelcol;
	/// <summary>
	/// Visible wheel objects for sets 0, 1 and 2; every place that picks a set activates exactly
	/// one of them and deactivates the other two.
	/// </summary>
	public GameObject car01wheel1;
	public GameObject car01wheel2;
	public GameObject car01wheel3;

	/// <summary>
	/// Suspension level: 0 is the default (collider y 0.24), 1 is wheelcol_up and 2 is
	/// wheelcol_down. It is a float to match PlayerPrefs.GetFloat/SetFloat, and exact equality
	/// works because this class only writes 0, 1 and 2.
	/// </summary>
	private float car01_transbool;
	/// <summary>
	/// Wheel set level 0, 1 or 2, saved under car01_WheelLVL; it picks both the Transform0/1/2 set
	/// and which car01wheel object is shown.
	/// </summary>
	private float car01_wheelbool;

	/// <summary>
	/// True while a car01-tagged collider is inside the trigger; OnGUI draws the whole panel, and
	/// heals, only while it is set.
	/// </summary>
	public bool select_car01;

	/// <summary>
	/// button1 and button1small carry the money prices and button2 the crystal prices; the
	/// installed badge has a Russian and an English texture.
	/// </summary>
	public Texture2D GUIAS_main;
	public Texture2D GUIAS_button1;
	public Texture2D GUIAS_button1small;
	public Texture2D GUIAS_button2;
	public Texture2D GUIAS_installed_ru;
	public Texture2D GUIAS_installed;
	public Font GUIAS_font;

	/// <summary>
	/// Local y of the collider object for levels 1 and 2, editable in the Inspector; Start and the
	/// purchase buttons both read these values, while level 0 uses a fixed 0.24.
	/// </summary>
	public float wheelcol_up = 0.06f;
	public float wheelcol_down = 0.34f;


	/// <summary>
	/// A missing key counts as level 0. A stored value other than 0, 1 or 2 matches no branch,
	/// which leaves the collider position and wheel slots as they are in the scene.
	/// </summary>
	void Start () 
	{
		if(PlayerPrefs.HasKey("car01_TransLVL"))
		{
			car01_transbool = PlayerPrefs.GetFloat("car01_TransLVL");
		}
		else
		{
			car01_transbool = 0f;
		}
		// With the default field values, level 0's y of 0.24 lies between wheelcol_up 0.06 and
		// wheelcol_down 0.34.
		if(car01_transbool == 0f)
		{
			car01_wheelcol.transform.localPosition = new Vector3(0,0.24f,0.169f);
		}
		if(car01_transbool == 1f)
		{
			car01_wheelcol.transform.localPosition = new Vector3(0,wheelcol_up, 0.169f);
		}
		if(car01_transbool == 2f)
		{
			car01_wheelcol.transform.localPosition = new Vector3(0, wheelcol_down, 0.169f);
		}
		if(PlayerPrefs.HasKey("car01_WheelLVL"))
		{
			car01_wheelbool = PlayerPrefs.GetFloat("car01_WheelLVL");
		}
		else
		{
			car01_wheelbool = 0f;
		}
		// Copies the chosen set into the four wheel slots and shows only that set's object, so the
		// slots the controller uses and the visible wheels refer to the same set. GetComponent
		// runs for each access, and car01 must carry the component for these lines to work.
		if(car01_wheelbool == 0f)
		{
			car01.GetComponent<RCCCarControllerV2>().FrontLeftWheelTransform = car01.GetComponent<RCCCarControllerV2>().FLWheelTransform0;
			car01.GetComponent<RCCCarControllerV2>().FrontRightWheelTransform = car01.GetComponent<RCCCarControllerV2>().FRWheelTransform0;
			car01.GetComponent<RCCCarControllerV2>().RearLeftWheelTransform = car01.GetComponent<RCCCarControllerV2>().RLWheelTransform0;
			car01.GetComponent<RCCCarControllerV2>().RearRightWheelTransform = car01.GetComponent<RCCCarControllerV2>().RRWheelTransform0;
			car01wheel1.active = true;
			car01wheel2.active = false;
			car01wheel3.active = false;
		}
		if(car01_wheelbool == 1f)
		{
			car01.GetComponent<RCCCarControllerV2>().FrontLeftWheelTransform = car01.GetComponent<RCCCarControllerV2>().FLWheelTransform1;
			car01.GetComponent<RCCCarControllerV2>().FrontRightWheelTransform = car01.GetComponent<RCCCarControllerV2>().FRWheelTransform1;
			car01.GetComponent<RCCCarControllerV2>().RearLeftWheelTransform = car01.GetComponent<RCCCarControllerV2>().RLWheelTransform1;
			car01.GetComponent<RCCCarControllerV2>().RearRightWheelTransform = car01.GetComponent<RCCCarControllerV2>().RRWheelTransform1;
			car01wheel1.active = false;
			car01wheel2.active = true;
			car01wheel3.active = false;
		}
		if(car01_wheelbool == 2f)
		{
			car01.GetComponent<RCCCarControllerV2>().FrontLeftWheelTransform = car01.GetComponent<RCCCarControllerV2>().FLWheelTransform2;
			car01.GetComponent<RCCCarControllerV2>().FrontRightWheelTransform = car01.GetComponent<RCCCarControllerV2>().FRWheelTransform2;
			car01.GetComponent<RCCCarControllerV2>().RearLeftWheelTransform = car01.GetComponent<RCCCarControllerV2>().RLWheelTransform2;
			car01.GetComponent<RCCCarControllerV2>().RearRightWheelTransform = car01.GetComponent<RCCCarControllerV2>().RRWheelTransform2;
			car01wheel1.active = false;
			car01wheel2.active = false;
			car01wheel3.active = true;
		}
	}
	
	/// <summary>
	/// Does no per-frame work; state changes come only from Start, the trigger callbacks and OnGUI.
	/// </summary>
	void Update () 
	{
		
	}


	/// <summary>
	/// Colliders with any other tag are ignored and leave the flag unchanged.
	/// </summary>
	void OnTriggerEnter (Collider other)
	{
		if(other.CompareTag("car01"))
		{
			select_car01 = true;
		}
	}
	
	/// <summary>
	/// The flag clears on the first exit, so if two car01-tagged colliders are inside, the first
	/// one to leave closes the panel.
	/// </summary>
	void OnTriggerExit (Collider other)
	{
		if(other.CompareTag("car01"))
		{
			select_car01 = false;
		}
	}
	/// <summary>
	/// OnGUI can run more than once per frame, so everything inside the select_car01 block also
	/// repeats per call, except the repair, which runs only in the repaint pass.
	/// </summary>
	void OnGUI ()
	{
		// Set on every call, before any label is drawn, so all labels in the panel use size 28,
		// black text and GUIAS_font.
		GUI.skin.label.fontSize = 28;
		GUI.skin.label.normal.textColor = Color.black;
		GUI.skin.font = GUIAS_font;
		if(select_car01)
		{
			// Health regains 1.5 per second of frame time. The check happens before the addition,
			// so a value just under 100 can end slightly above it: 99.99 + 0.025 at 60 fps gives
			// 100.015.
			if(car_live.health < 100 && Event.current.type == EventType.Repaint)
			{
				car_live.health += Time.deltaTime*1.5f;
			}
			// The panel is 720x400 and centred. At 1920x1080 it spans x 600 to 1320 and y 340 to
			// 740; every other rect is a fixed pixel offset from the same screen centre.
			GUI.DrawTexture (new Rect (Screen.width/2 - 360 , Screen.height/2 - 200 , 720 , 400), GUIAS_main);
			// save.language_ru picks Russian or English text here and the matching installed badge
			// in each row below.
			if(save.language_ru)
			{
				GUI.Label (new Rect (Screen.width/2 -80, Screen.height/2 - 190, 200, 50), "Шиномонтаж");
				GUI.Label (new Rect (Screen.width/2 -320, Screen.height/2 - 7, 400, 50), "Настройка подвески");
			}
			else
			{
				GUI.Label (new Rect (Screen.width/2 -80, Screen.height/2 - 190, 200, 50), "Tyre fitting");
				GUI.Label (new Rect (Screen.width/2 -320, Screen.height/2 - 7, 400, 50), "Suspension tune-up");
			}
			//----------------Верх--------------------//
			if(car01_transbool == 1)
			{
				// Once level 1 is installed, this row shows only the badge, so the lift cannot be
				// bought again; at any other level both buy buttons appear.
				if(save.language_ru)
				{
					GUI.DrawTexture (new Rect (Screen.width/2 - 350 , Screen.height/2 + 25 , 340, 80), GUIAS_installed_ru);
				}
				else
				{
					GUI.DrawTexture (new Rect (Screen.width/2 - 350 , Screen.height/2 + 25 , 340, 80), GUIAS_installed);
				}
			}
			else
			{
				// GUI.Button returns true on the click. The purchase applies only if the balance
				// covers the price, and otherwise the click does nothing. The level changes before
				// the rest of this call runs, so the rows below already see the new state.
				if(GUI.Button( new Rect (Screen.width/2 - 350 , Screen.height/2 + 35 , 229 , 62), GUIAS_button1, ""))
				{
					if(money.money1 >= 200)
					{
						car01_wheelcol.transform.localPosition = new Vector3(0,wheelcol_up, 0.169f);
						car01_transbool = 1f;
						PlayerPrefs.SetFloat("car01_TransLVL", car01_transbool);
						money.money1 -= 200;
						// Set on every successful purchase in this panel, for money and crystal
						// purchases alike.
						rotator_reclam.reclam_on_easy = true;
					}
				}
				if(save.language_ru)
				{
					GUI.Label (new Rect (Screen.width/2 -335, Screen.height/2 + 48, 229, 62), "Поднять");
				}
				else
				{
					GUI.Label (new Rect (Screen.width/2 -335, Screen.height/2 + 48, 229, 62), "Lift up");
				}

				// Price labels are plain text, so each must be changed together with the balance
				// check and deduction in its handler; the lift costs 200 money or 1 crystal.
				GUI.Label (new Rect (Screen.width/2 -205, Screen.height/2 + 48, 229, 62), "200");
				// Crystal alternative with the same effect as the money button, costing 1
				// crystal1.
				if(GUI.Button( new Rect (Screen.width/2 - 115 , Screen.height/2 + 35 , 98 , 62), GUIAS_button2, ""))
				{
					if(money.crystal1 >= 1)
					{
						car01_wheelcol.transform.localPosition = new Vector3(0,wheelcol_up, 0.169f);
						car01_transbool = 1f;
						PlayerPrefs.SetFloat("car01_TransLVL", car01_transbool);
						money.crystal1 -= 1;
						rotator_reclam.reclam_on_easy = true;
					}
				}
				GUI.Label (new Rect (Screen.width/2 -90, Screen.height/2 + 48, 229, 62), "1");
			}
			//---------------низ-----------------------//
			if(car01_transbool == 2)
			{
				// The lower row mirrors the lift row. Since both share one level field, buying one
				// replaces the other, and after a lower the lift row offers its buttons again.
				if(save.language_ru)
				{
					GUI.DrawTexture (new Rect (Screen.width/2 - 350 , Screen.height/2 + 110 , 340, 80), GUIAS_installed_ru);
				}
				else
				{
					GUI.DrawTexture (new Rect (Screen.width/2 - 350 , Screen.height/2 + 110 , 340, 80), GUIAS_installed);
				}
			}
			else
			{
				// Lowering costs 150 money or 1 crystal and moves the collider to wheelcol_down.
				if(GUI.Button( new Rect (Screen.width/2 - 350 , Screen.height/2 + 105 , 229 , 62), GUIAS_button1, ""))
				{
					if(money.money1 >= 150)
					{
						car01_wheelcol.transform.localPosition = new Vector3(0,wheelcol_down, 0.169f);
						car01_transbool = 2f;
						PlayerPrefs.SetFloat("car01_TransLVL", car01_transbool);
						money.money1 -= 150;
						rotator_reclam.reclam_on_easy = true;
					}
				}
				if(save.language_ru)
				{
					GUI.Label (new Rect (Screen.width/2 -335, Screen.height/2 + 118, 229, 62), "Опустить");
				}
				else
				{
					GUI.Label (new Rect (Screen.width/2 -335, Screen.height/2 + 118, 229, 62), "lower");
				}
				GUI.Label (new Rect (Screen.width/2 -205, Screen.height/2 + 118, 229, 62), "150");
				if(GUI.Button( new Rect (Screen.width/2 - 115 , Screen.height/2 + 105 , 98 , 62), GUIAS_button2, ""))
				{
					if(money.crystal1 >= 1)
					{
						car01_wheelcol.transform.localPosition = new Vector3(0,wheelcol_down, 0.169f);
						car01_transbool = 2f;
						PlayerPrefs.SetFloat("car01_TransLVL", car01_transbool);
						money.crystal1 -= 1;
						rotator_reclam.reclam_on_easy = true;
					}
				}
				GUI.Label (new Rect (Screen.width/2 -90, Screen.height/2 + 118, 229, 62), "1");
			}
			//----------------------Колеса--------------------------//

			//--------------------обычные--------------------//
			if(car01_wheelbool == 0)
			{
				// Wheel rows work like the suspension rows; with level 0, 1 or 2, the installed
				// set shows a badge and exactly two rows offer buttons.
				if(save.language_ru)
				{
					GUI.DrawTexture (new Rect (Screen.width/2 , Screen.height/2 - 120 , 340, 80), GUIAS_installed_ru);
				}
				else
				{
					GUI.DrawTexture (new Rect (Screen.width/2 , Screen.height/2 - 120 , 340, 80), GUIAS_installed);
				}
			}
			else
			{
				// Returning to set 0 costs 250 money or 2 crystals; the handler repeats Start's
				// set-0 branch and then saves the level.
				if(GUI.Button( new Rect (Screen.width/2 + 105 , Screen.height/2 - 103 , 138 , 62), GUIAS_button1small, ""))
				{
					if(money.money1 >= 250)
					{
						car01.GetComponent<RCCCarControllerV2>().FrontLeftWheelTransform = car01.GetComponent<RCCCarControllerV2>().FLWheelTransform0;
						car01.GetComponent<RCCCarControllerV2>().FrontRightWheelTransform = car01.GetComponent<RCCCarControllerV2>().FRWheelTransform0;
						car01.GetComponent<RCCCarControllerV2>().RearLeftWheelTransform = car01.GetComponent<RCCCarControllerV2>().RLWheelTransform0;
						car01.GetComponent<RCCCarControllerV2>().RearRightWheelTransform = car01.GetComponent<RCCCarControllerV2>().RRWheelTransform0;
						car01wheel1.active = true;
						car01wheel2.active = false;
						car01wheel3.active = false;

						car01_wheelbool = 0f;
						PlayerPrefs.SetFloat("car01_WheelLVL", car01_wheelbool);
						money.money1 -= 250;
						rotator_reclam.reclam_on_easy = true;
					}
				}
				GUI.Label (new Rect (Screen.width/2 +145, Screen.height/2 - 90, 229, 62), "250");
				if(GUI.Button( new Rect (Screen.width/2 + 250 , Screen.height/2 - 103 , 98 , 62), GUIAS_button2, ""))
				{
					if(money.crystal1 >= 2)
					{
						car01.GetComponent<RCCCarControllerV2>().FrontLeftWheelTransform = car01.GetComponent<RCCCarControllerV2>().FLWheelTransform0;
						car01.GetComponent<RCCCarControllerV2>().FrontRightWheelTransform = car01.GetComponent<RCCCarControllerV2>().FRWheelTransform0;
						car01.GetComponent<RCCCarControllerV2>().RearLeftWheelTransform = car01.GetComponent<RCCCarControllerV2>().RLWheelTransform0;
						car01.GetComponent<RCCCarControllerV2>().RearRightWheelTransform = car01.GetComponent<RCCCarControllerV2>().RRWheelTransform0;
						car01wheel1.active = true;
						car01wheel2.active = false;
						car01wheel3.active = false;

						car01_wheelbool = 0f;
						PlayerPrefs.SetFloat("car01_WheelLVL", car01_wheelbool);
						money.crystal1 -= 2;
						rotator_reclam.reclam_on_easy = true;
					}
				}
				GUI.Label (new Rect (Screen.width/2 +275, Screen.height/2 - 90, 229, 62), "2");
			}
			//-------------------бездорожье---------------------//
			if(car01_wheelbool == 1)
			{
				if(save.language_ru)
				{
					GUI.DrawTexture (new Rect (Screen.width/2 , Screen.height/2 - 20 , 340, 80), GUIAS_installed_ru);
				}
				else
				{
					GUI.DrawTexture (new Rect (Screen.width/2 , Screen.height/2 - 20 , 340, 80), GUIAS_installed);
				}
			}
			else
			{
				// Set 1 costs 500 money or 4 crystals.
				if(GUI.Button( new Rect (Screen.width/2 + 105 , Screen.height/2 - 5 , 138 , 62), GUIAS_button1small, ""))
				{
					if(money.money1 >= 500)
					{
						car01.GetComponent<RCCCarControllerV2>().FrontLeftWheelTransform = car01.GetComponent<RCCCarControllerV2>().FLWheelTransform1;
						car01.GetComponent<RCCCarControllerV2>().FrontRightWheelTransform = car01.GetComponent<RCCCarControllerV2>().FRWheelTransform1;
						car01.GetComponent<RCCCarControllerV2>().RearLeftWheelTransform = car01.GetComponent<RCCCarControllerV2>().RLWheelTransform1;
						car01.GetComponent<RCCCarControllerV2>().RearRightWheelTransform = car01.GetComponent<RCCCarControllerV2>().RRWheelTransform1;
						car01wheel1.active = false;
						car01wheel2.active = true;
						car01wheel3.active = false;

						car01_wheelbool = 1f;
						PlayerPrefs.SetFloat("car01_WheelLVL", car01_wheelbool);
						money.money1 -= 500;
						rotator_reclam.reclam_on_easy = true;
					}
				}
				GUI.Label (new Rect (Screen.width/2 +145, Screen.height/2 +8, 229, 62), "500");
				if(GUI.Button( new Rect (Screen.width/2 + 250 , Screen.height/2 - 5 , 98 , 62), GUIAS_button2, ""))
				{
					if(money.crystal1 >= 4)
					{
						car01.GetComponent<RCCCarControllerV2>().FrontLeftWheelTransform = car01.GetComponent<RCCCarControllerV2>().FLWheelTransform1;
						car01.GetComponent<RCCCarControllerV2>().FrontRightWheelTransform = car01.GetComponent<RCCCarControllerV2>().FRWheelTransform1;
						car01.GetComponent<RCCCarControllerV2>().RearLeftWheelTransform = car01.GetComponent<RCCCarControllerV2>().RLWheelTransform1;
						car01.GetComponent<RCCCarControllerV2>().RearRightWheelTransform = car01.GetComponent<RCCCarControllerV2>().RRWheelTransform1;
						car01wheel1.active = false;
						car01wheel2.active = true;
						car01wheel3.active = false;

						car01_wheelbool = 1f;
						PlayerPrefs.SetFloat("car01_WheelLVL", car01_wheelbool);
						money.crystal1 -= 4;
						rotator_reclam.reclam_on_easy = true;
					}
				}
				GUI.Label (new Rect (Screen.width/2 +275, Screen.height/2 +8, 229, 62), "4");
			}
			//-------------------полигон---------------------//
			if(car01_wheelbool == 2)
			{
				if(save.language_ru)
				{
					GUI.DrawTexture (new Rect (Screen.width/2 , Screen.height/2 + 80 , 340, 80), GUIAS_installed_ru);
				}
				else
				{
					GUI.DrawTexture (new Rect (Screen.width/2 , Screen.height/2 + 80 , 340, 80), GUIAS_installed);
				}
			}
			else
			{
				// Set 2 costs 900 money or 7 crystals, the most of the three sets.
				if(GUI.Button( new Rect (Screen.width/2 + 105 , Screen.height/2 + 95 , 138 , 62), GUIAS_button1small, ""))
				{
					if(money.money1 >= 900)
					{
						car01.GetComponent<RCCCarControllerV2>().FrontLeftWheelTransform = car01.GetComponent<RCCCarControllerV2>().FLWheelTransform2;
						car01.GetComponent<RCCCarControllerV2>().FrontRightWheelTransform = car01.GetComponent<RCCCarControllerV2>().FRWheelTransform2;
						car01.GetComponent<RCCCarControllerV2>().RearLeftWheelTransform = car01.GetComponent<RCCCarControllerV2>().RLWheelTransform2;
						car01.GetComponent<RCCCarControllerV2>().RearRightWheelTransform = car01.GetComponent<RCCCarControllerV2>().RRWheelTransform2;
						car01wheel1.active = false;
						car01wheel2.active = false;
						car01wheel3.active = true;

						car01_wheelbool = 2f;
						PlayerPrefs.SetFloat("car01_WheelLVL", car01_wheelbool);
						money.money1 -= 900;
						rotator_reclam.reclam_on_easy = true;
					}
				}
				// Labels sit 13 px below their button's top (95 to 108 here), the same offset used
				// in every row so the text lands on the button face.
				GUI.Label (new Rect (Screen.width/2 +145, Screen.height/2 +108, 229, 62), "900");
				if(GUI.Button( new Rect (Screen.width/2 + 250 , Screen.height/2 + 95 , 98 , 62), GUIAS_button2, ""))
				{
					if(money.crystal1 >= 7)
					{
						car01.GetComponent<RCCCarControllerV2>().FrontLeftWheelTransform = car01.GetComponent<RCCCarControllerV2>().FLWheelTransform2;
						car01.GetComponent<RCCCarControllerV2>().FrontRightWheelTransform = car01.GetComponent<RCCCarControllerV2>().FRWheelTransform2;
						car01.GetComponent<RCCCarControllerV2>().RearLeftWheelTransform = car01.GetComponent<RCCCarControllerV2>().RLWheelTransform2;
						car01.GetComponent<RCCCarControllerV2>().RearRightWheelTransform = car01.GetComponent<RCCCarControllerV2>().RRWheelTransform2;
						car01wheel1.active = false;
						car01wheel2.active = false;
						car01wheel3.active = true;

						car01_wheelbool = 2f;
						PlayerPrefs.SetFloat("car01_WheelLVL", car01_wheelbool);
						money.crystal1 -= 7;
						rotator_reclam.reclam_on_easy = true;
					}
				}
				GUI.Label (new Rect (Screen.width/2 +275, Screen.height/2 +108, 229, 62), "7");
			}
		}
	}

}
