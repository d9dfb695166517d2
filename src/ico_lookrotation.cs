/*
 * Turns this object every frame so its forward axis points at the target.
 */
using UnityEngine;

public class ico_lookrotation : MonoBehaviour {
	public Transform target;

	void Update () {
		transform.LookAt (target);
	}
}
