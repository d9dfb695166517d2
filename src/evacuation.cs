/*
 * Moves this object to a fixed spot on a button press, with a cooldown that also decides whether
 * the button is visible.
 */
using UnityEngine;

public class evacuation : MonoBehaviour {
	public GameObject button_evacuator;

	public float reloadtime;
	public AudioClip click;
	public bool evac = true;

	/// <summary>
	/// The countdown stops at or just below 0; the button shows once reloadtime is at or below 1,
	/// about a second before it ends.
	/// </summary>
	void Update () {
		if(reloadtime > 0){
			reloadtime -= Time.deltaTime;
		}

		if(reloadtime <= 1){
			button_evacuator.SetActive(true);
		}else{
			button_evacuator.SetActive(false);
		}
	}
	
	public void button_evac()
	{
		GetComponent<AudioSource>().clip = click;
		GetComponent<AudioSource>().Play();

		if(menugarage.battle_no_garage){
			rotator_reclam.reclam_on_easy = true;
		}else{
			rotator_reclam.reclam_on_easy = true;

			// After a move, the 120 seconds added here hide the button: 0.5 becomes 120.5, and the
			// button returns about 119.5 seconds later.
			if(reloadtime <= 1){
				gameObject.transform.localPosition = new Vector3(780f,1.5f,-870.2f);
				gameObject.transform.localRotation = Quaternion.identity;
				gameObject.transform.rotation = Quaternion.Euler( 0, -38, 0);
				reloadtime += 120f;
			}
		}

	}



}
