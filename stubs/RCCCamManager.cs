// Stand-in for the car-controller asset's RCCCamManager (not the asset): only the public fields
// that the scripts in src/ write; it moves no camera.
using UnityEngine;

public class RCCCamManager : MonoBehaviour {
	public bool camerachange;
	public int cameraChangeCount;
	public GameObject target;
}
