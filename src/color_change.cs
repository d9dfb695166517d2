/*
 * Runs a paint shop for one car: the stored paint code is read from PlayerPrefs and applied to the
 * car's material on start. While an object tagged car01 is inside this object's trigger, OnGUI
 * draws a centered panel offering six colors. Each color that is not current gets a coin button
 * and a crystal button. A successful purchase sets the material color, updates the code, saves it
 * under car01_colorLVL and deducts from the shared money fields. The trigger callbacks and OnGUI
 * share only select_car01. The code in car01_colorbool decides which rows show buttons and where
 * the installed badge appears.
 */
using UnityEngine;

public class color_change : MonoBehaviour {
	public GameObject car01;
	public Material car01mat;

	/// <summary>
	/// All six colors start as the same dark gray (0.2, 0.2, 0.2), so distinct paints come only
	/// from values serialized on the component. Each color is tied to one code from 1 to 6, in the
	/// order red, blue, green, white, gray, black.
	/// </summary>
	public Color redcolor = new Color(0.2f,0.2f,0.2f);
	public Color bluecolor = new Color(0.2f,0.2f,0.2f);
	public Color greencolor = new Color(0.2f,0.2f,0.2f);
	public Color whitecolor = new Color(0.2f,0.2f,0.2f);
	public Color graycolor = new Color(0.2f,0.2f,0.2f);
	public Color blackcolor = new Color(0.2f,0.2f,0.2f);

	public Texture2D GUIAS_main;
	public Texture2D GUIAS_button1small;
	public Texture2D GUIAS_button2;
	 
	public Texture2D GUIAS_installed_ru;
	public Texture2D GUIAS_installed;

	public Font GUIAS_font;

	/// <summary>
	/// Paint code is kept as a float because it round-trips through PlayerPrefs.SetFloat and
	/// GetFloat. Code 0 means no paint bought, and 1 to 6 select the colors above. Whole numbers
	/// are stored exactly, so the == comparisons match.
	/// </summary>
	private float car01_colorbool;
	/// <summary>
	/// True only while a car01-tagged collider overlaps this trigger; while it is false OnGUI draws
	/// nothing.
	/// </summary>
	public bool select_car01;
	void Start () {
		// A missing key gives code 0, which matches none of the branches below, so the material
		// keeps whatever color it already has.
		if(PlayerPrefs.HasKey("car01_colorLVL")){car01_colorbool = (PlayerPrefs.GetFloat("car01_colorLVL"));}else{car01_colorbool = 0;}

		if(car01_colorbool == 1){
			car01mat.color = redcolor;
		}

		if(car01_colorbool == 2){
			car01mat.color = bluecolor;
		}

		if(car01_colorbool == 3){
			car01mat.color = greencolor;
		}
		
		if(car01_colorbool == 4){
			car01mat.color = whitecolor;
		}

		if(car01_colorbool == 5){
			car01mat.color = graycolor;
		}
		
		if(car01_colorbool == 6){
			car01mat.color = blackcolor;
		}

	}
	
	void Update () {

	}


	/// <summary>
	/// Opens the menu when a collider tagged car01 enters; other tags are ignored.
	/// </summary>
	void OnTriggerEnter(Collider other){
		if(other.CompareTag("car01")){
			select_car01 = true;
		}

	}
	
	/// <summary>
	/// Leaving closes the menu; the bought color stays on the material.
	/// </summary>
	void OnTriggerExit(Collider other){
		if(other.CompareTag("car01")){
			select_car01 = false;
		}
		
	}


	void OnGUI () {
		// These skin settings are applied on every OnGUI call, even with the menu closed, and they
		// change the shared GUI.skin.
		GUI.skin.label.fontSize = 28;
		GUI.skin.label.normal.textColor =  Color.black;
		GUI.skin.font = GUIAS_font;

		if (select_car01) {


			// OnGUI can fire several times per frame, so repair runs only in the repaint pass, once a
			// frame. It can overshoot 100 by one step, e.g. 99.99 plus a frame's gain.
			if(car_live.health < 100 && Event.current.type == EventType.Repaint){
				// Repair is 1.5 health per second of frame time, so a car at 40 needs about 40
				// seconds with the menu open to reach 100.
				car_live.health += Time.deltaTime*1.5f;
			}

			// The panel is 720 by 400 and centered; on a 1920x1080 screen its top-left is (600,
			// 340). Every button and label below is a fixed offset from the screen center, so it
			// stays on the panel at any resolution.
			GUI.DrawTexture(new Rect(Screen.width/2-720/2,Screen.height/2-400/2, 720,400), GUIAS_main);

			// Only the text changes with language; both branches use the same rectangles. The
			// title is on top, red, blue and green are in the left column, and white, gray and
			// black are in the right column.
			if(save.language_ru){
			GUI.Label(new Rect(Screen.width/2-50,Screen.height/2-190, 200,50),"Покраска");
			GUI.Label(new Rect(Screen.width/2-210,Screen.height/2-125, 400,50),"Красный");
			GUI.Label(new Rect(Screen.width/2+145,Screen.height/2-125, 400,50),"Белый");
			GUI.Label(new Rect(Screen.width/2-210,Screen.height/2-20, 400,50),"Синий");
			GUI.Label(new Rect(Screen.width/2-210,Screen.height/2+80, 400,50),"Зеленый");
			GUI.Label(new Rect(Screen.width/2+145,Screen.height/2+80, 400,50),"Черный");
			GUI.Label(new Rect(Screen.width/2+145,Screen.height/2-20, 400,50),"Серый");
			}else{
			GUI.Label(new Rect(Screen.width/2-50,Screen.height/2-190, 200,50),"Painting");
			GUI.Label(new Rect(Screen.width/2-210,Screen.height/2-125, 400,50),"Red");
			GUI.Label(new Rect(Screen.width/2+145,Screen.height/2-125, 400,50),"White");
			GUI.Label(new Rect(Screen.width/2-210,Screen.height/2-20, 400,50),"Blue");
			GUI.Label(new Rect(Screen.width/2-210,Screen.height/2+80, 400,50),"Green");
			GUI.Label(new Rect(Screen.width/2+145,Screen.height/2+80, 400,50),"Black");
			GUI.Label(new Rect(Screen.width/2+145,Screen.height/2-20, 400,50),"Gray");

			}

			// A color's whole block is skipped when it is the current code, so the current paint
			// can't be bought again; its row shows the installed badge instead.
			if(car01_colorbool == 1){}else{
			// Coin purchase needs at least 150 in money.money1; with less, the click does nothing
			// and no message appears.
			if(GUI.Button(new Rect(Screen.width/2-230,Screen.height/2-80, 100,45),GUIAS_button1small, "")){
				if(money.money1 >= 150){
					car01mat.color = redcolor;
					car01_colorbool = 1;
					PlayerPrefs.SetFloat("car01_colorLVL",car01_colorbool);
					money.money1 = money.money1 - 150;
					// Each successful purchase, by coins or by crystal, sets
					// rotator_reclam.reclam_on_easy; clicks that fail the balance check leave it
					// untouched.
					rotator_reclam.reclam_on_easy = true;
				}
			}
			GUI.Label(new Rect(Screen.width/2-210,Screen.height/2-75, 229,62),"150֍");

			// Crystal purchase of the same color for 1 from money.crystal1; it sets and saves the
			// code exactly as the coin button does.
			if(GUI.Button(new Rect(Screen.width/2-120,Screen.height/2-80, 85,45), GUIAS_button2, "")){
				if(money.crystal1 >= 1){
					car01mat.color = redcolor;
					car01_colorbool = 1;
					PlayerPrefs.SetFloat("car01_colorLVL",car01_colorbool);
					money.crystal1 = money.crystal1 - 1;
					rotator_reclam.reclam_on_easy = true;
				}
			}
			GUI.Label(new Rect(Screen.width/2-105,Screen.height/2-75, 229,62),"1");
			}

			// The blue row follows the red pattern, 100 pixels lower.
			if(car01_colorbool == 2){}else{
			if(GUI.Button(new Rect(Screen.width/2-230,Screen.height/2+20, 100,45),GUIAS_button1small, "")){
				if(money.money1 >= 150){
					car01mat.color = bluecolor;
					car01_colorbool = 2;
					PlayerPrefs.SetFloat("car01_colorLVL",car01_colorbool);
					money.money1 = money.money1 - 150;
					rotator_reclam.reclam_on_easy = true;
				}	
			}
			GUI.Label(new Rect(Screen.width/2-210,Screen.height/2+25, 229,62),"150֍");

			if(GUI.Button(new Rect(Screen.width/2-120,Screen.height/2+20, 85,45), GUIAS_button2, "")){
				if(money.crystal1 >= 1){
					car01mat.color = bluecolor;
					car01_colorbool = 2;
					PlayerPrefs.SetFloat("car01_colorLVL",car01_colorbool);
					money.crystal1 = money.crystal1 - 1;
					rotator_reclam.reclam_on_easy = true;
				}
			}
			GUI.Label(new Rect(Screen.width/2-105,Screen.height/2+25, 229,62),"1");
			}

			// The green row is a further 100 pixels down.
			if(car01_colorbool == 3){}else{
			if(GUI.Button(new Rect(Screen.width/2-230,Screen.height/2+120, 100,45),GUIAS_button1small, "")){
				if(money.money1 >= 150){
					car01mat.color = greencolor;
					car01_colorbool = 3;
					PlayerPrefs.SetFloat("car01_colorLVL",car01_colorbool);
					money.money1 = money.money1 - 150;
					rotator_reclam.reclam_on_easy = true;
				}
			}
			GUI.Label(new Rect(Screen.width/2-210,Screen.height/2+125, 229,62),"150֍");

			if(GUI.Button(new Rect(Screen.width/2-120,Screen.height/2+120, 85,45), GUIAS_button2, "")){
				if(money.crystal1 >= 1){
					car01mat.color = greencolor;
					car01_colorbool = 3;
					PlayerPrefs.SetFloat("car01_colorLVL",car01_colorbool);
					money.crystal1 = money.crystal1 - 1;
					rotator_reclam.reclam_on_easy = true;
				}
			}
			GUI.Label(new Rect(Screen.width/2-105,Screen.height/2+125, 229,62),"1");
			}


			// The right column starts here. White, gray and black mirror the left rows, with
			// buttons at center +125 and +235.
			if(car01_colorbool == 4){}else{
			if(GUI.Button(new Rect(Screen.width/2+125,Screen.height/2-80, 100,45),GUIAS_button1small, "")){
				if(money.money1 >= 150){
					car01mat.color = whitecolor;
					car01_colorbool = 4;
					PlayerPrefs.SetFloat("car01_colorLVL",car01_colorbool);
					money.money1 = money.money1 - 150;
					rotator_reclam.reclam_on_easy = true;
				}
			}
			GUI.Label(new Rect(Screen.width/2+145,Screen.height/2-75, 229,62),"150֍");

			if(GUI.Button(new Rect(Screen.width/2+235,Screen.height/2-80, 85,45), GUIAS_button2, "")){
				if(money.crystal1 >= 1){
					car01mat.color = whitecolor;
					car01_colorbool = 4;
					PlayerPrefs.SetFloat("car01_colorLVL",car01_colorbool);
					money.crystal1 = money.crystal1 - 1;
					rotator_reclam.reclam_on_easy = true;
				}
			}
			GUI.Label(new Rect(Screen.width/2+250,Screen.height/2-75, 229,62),"1");
			}


			if(car01_colorbool == 5){}else{
			if(GUI.Button(new Rect(Screen.width/2+125,Screen.height/2+20, 100,45),GUIAS_button1small, "")){
				if(money.money1 >= 150){
					car01mat.color = graycolor;
					car01_colorbool = 5;
					PlayerPrefs.SetFloat("car01_colorLVL",car01_colorbool);
					money.money1 = money.money1 - 150;
					rotator_reclam.reclam_on_easy = true;
				}
			}
			GUI.Label(new Rect(Screen.width/2+145,Screen.height/2+25, 229,62),"150֍");

			if(GUI.Button(new Rect(Screen.width/2+235,Screen.height/2+20, 85,45), GUIAS_button2, "")){
				if(money.crystal1 >= 1){
					car01mat.color = graycolor;
					car01_colorbool = 5;
					PlayerPrefs.SetFloat("car01_colorLVL",car01_colorbool);
					money.crystal1 = money.crystal1 - 1;
					rotator_reclam.reclam_on_easy = true;
				}
			}
			GUI.Label(new Rect(Screen.width/2+250,Screen.height/2+25, 229,62),"1");
			}


			if(car01_colorbool == 6){}else{
			if(GUI.Button(new Rect(Screen.width/2+125,Screen.height/2+120, 100,45),GUIAS_button1small, "")){
				if(money.money1 >= 150){
					car01mat.color = blackcolor;
					car01_colorbool = 6;
					PlayerPrefs.SetFloat("car01_colorLVL",car01_colorbool);
					money.money1 = money.money1 - 150;
					rotator_reclam.reclam_on_easy = true;
				}
			}
			GUI.Label(new Rect(Screen.width/2+145,Screen.height/2+125, 229,62),"150֍");

			if(GUI.Button(new Rect(Screen.width/2+235,Screen.height/2+120, 85,45), GUIAS_button2, "")){
				if(money.crystal1 >= 1){
					car01mat.color = blackcolor;
					car01_colorbool = 6;
					PlayerPrefs.SetFloat("car01_colorLVL",car01_colorbool);
					money.crystal1 = money.crystal1 - 1;
					rotator_reclam.reclam_on_easy = true;
				}
			}
			GUI.Label(new Rect(Screen.width/2+250,Screen.height/2+125, 229,62),"1");
			}

			// The installed badge is drawn in the rectangle matching the current code's row and
			// column; code 0 draws none. Its 340 by 80 rectangle covers the place where that row's
			// hidden buttons would sit.
			if(save.language_ru){
			if(car01_colorbool == 1){
				GUI.DrawTexture(new Rect(Screen.width/2-360+10,Screen.height/2-100, 340,80), GUIAS_installed_ru);
			}

			if(car01_colorbool == 2){
				GUI.DrawTexture(new Rect(Screen.width/2-360+10,Screen.height/2+0, 340,80), GUIAS_installed_ru);
			}

			if(car01_colorbool == 3){
				GUI.DrawTexture(new Rect(Screen.width/2-360+10,Screen.height/2+105, 340,80), GUIAS_installed_ru);
			}

			if(car01_colorbool == 4){
				GUI.DrawTexture(new Rect(Screen.width/2+10,Screen.height/2-100, 340,80), GUIAS_installed_ru);
			}

			if(car01_colorbool == 5){
				GUI.DrawTexture(new Rect(Screen.width/2+10,Screen.height/2+0, 340,80), GUIAS_installed_ru);
			}
			
			if(car01_colorbool == 6){
				GUI.DrawTexture(new Rect(Screen.width/2+10,Screen.height/2+105, 340,80), GUIAS_installed_ru);
			}

			}else{

			
			// Same badge positions as the Russian branch, using the other texture.
			if(car01_colorbool == 1){
				GUI.DrawTexture(new Rect(Screen.width/2-360+10,Screen.height/2-100, 340,80), GUIAS_installed);
			}
			
			if(car01_colorbool == 2){
				GUI.DrawTexture(new Rect(Screen.width/2-360+10,Screen.height/2+0, 340,80), GUIAS_installed);
			}
			
			if(car01_colorbool == 3){
				GUI.DrawTexture(new Rect(Screen.width/2-360+10,Screen.height/2+105, 340,80), GUIAS_installed);
			}
			
			if(car01_colorbool == 4){
				GUI.DrawTexture(new Rect(Screen.width/2+10,Screen.height/2-100, 340,80), GUIAS_installed);
			}
			
			if(car01_colorbool == 5){
				GUI.DrawTexture(new Rect(Screen.width/2+10,Screen.height/2+0, 340,80), GUIAS_installed);
			}
			
			if(car01_colorbool == 6){
				GUI.DrawTexture(new Rect(Screen.width/2+10,Screen.height/2+105, 340,80), GUIAS_installed);
				}
			}
		}
	}
}
