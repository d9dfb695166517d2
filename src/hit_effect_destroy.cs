/*
 * Removes its own game object 0.3 seconds after it starts.
 */
using UnityEngine;

public class hit_effect_destroy : MonoBehaviour {

	
	void Start () {
		Invoke("Destroystart",0.30f);		
	}
	
	void Destroystart(){
		Destroy(this.gameObject);
	}
}
