/*
 * While the engine collider is inside the station zone, the camera is forced to the drive view and
 * the camera button is hidden; leaving shows the button again.
 */
using UnityEngine;

public class StationTrigger : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnTriggerEnter(Collider col)
	{
		if(col.gameObject.name == "EngineCollider"){
			TrainController.instance.LockCam();
		}
	}

	void OnTriggerExit(Collider col)
	{
		if(col.gameObject.name == "EngineCollider"){
			TrainController.instance.UnlockCam();
		}
	}
}
