using UnityEngine;

/// <summary>
/// A station's stop zone: the engine entering it stops the train at the station.
/// </summary>
public class ParkingSpot : MonoBehaviour {

	void OnTriggerEnter (Collider col) {
		if(col.gameObject.name == "EngineCollider" && !TrainController.instance.inAction){
			TrainController.instance.StationArrived(this);
			if(TrainController.instance.StationsReached < TrainController.instance.TotalStations)
				TrainController.instance.ShowDoorButton();
		}
	}
}
