/*
 * Fades a splash image in and then out, then shows a loading label and starts an asynchronous load
 * of scene index 1, once.
 */
using UnityEngine;
using System.Collections;

public class loadlevel : MonoBehaviour {

	public Font GUIAS_font;
	private int RandomHelp;
	private GUITexture _guiTexture;

	private float globaltime;
	
	private bool startload;
	private bool startload2;

	void Start () {
		globaltime = 0;
		_guiTexture = GetComponent<GUITexture> ();
		
		startload2 = true;
	}
	
	void Update () {
		globaltime += Time.deltaTime;
		
		Color temp = _guiTexture.color;
		
		// Starting from alpha 0, the fade-in reaches 1 after about 1.43 seconds at 0.7 per second.
		// At exactly 2 seconds, neither branch runs.
		if (globaltime < 2){
			temp.a += 0.7f * Time.deltaTime;
			temp.a = Mathf.Clamp (temp.a, 0.0f, 1.0f);
			_guiTexture.color = temp;			
		}
		// Fading out from 1 at 0.8 per second ends near 3.25 seconds, before the label appears at
		// 3.5 seconds.
		if (globaltime > 2){
			temp.a -= 0.8f * Time.deltaTime;
			temp.a = Mathf.Clamp (temp.a, 0.0f, 1.0f);
			_guiTexture.color = temp;			
		}
		
		if (globaltime > 3.5f){
			startload = true;
		}

	}
	
	void OnGUI () {
		if (startload == true) {
			
			GUI.skin.label.fontSize = 30;
			GUI.skin.label.normal.textColor = Color.white;
			GUI.skin.font = GUIAS_font;

			GUI.Label (new Rect (Screen.width - 210, Screen.height - 40, 300, 50), "LOADING . . .");

			if (startload2) {
				StartCoroutine("Load_level");			
			}
		}
	}
	
	IEnumerator Load_level () {
		// The coroutine runs synchronously up to its first yield, so this flag is cleared before
		// OnGUI's next call and the load starts only once.
		startload2 = false;
		AsyncOperation async = Application.LoadLevelAsync(1);
		yield return async;
	}
}
