/*
 * When the engine collider enters, turns the spot camera on or off by the enable flag, first
 * moving it to Spot when one is assigned.
 */
using UnityEngine;

public class SpotCameraTrigger : MonoBehaviour {

	public Transform Spot;
	public bool enable;
	void OnTriggerEnter(Collider col)
	{
		if(col.name == "EngineCollider"){
			TrainController.instance.CManager.TriggerSpotCam(enable);
			if(Spot){
				TrainController.instance.SpotCam.transform.position = Spot.position;
			}
			TrainController.instance.SpotCam.SetActive(enable);
		}
	}
}
