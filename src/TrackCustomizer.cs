/*
 * When the engine collider passes, this deactivates everything in TracksToDisable and then
 * activates everything in TracksToEnable, so an object listed in both ends up active.
 */
using UnityEngine;

public class TrackCustomizer : MonoBehaviour {

	public GameObject[] TracksToDisable;
	public GameObject[] TracksToEnable;

	void OnTriggerEnter(Collider col)
	{
		if(col.name == "EngineCollider"){
			for(int i = 0; i<TracksToDisable.Length; i++){
				TracksToDisable[i].SetActive(false);
			}
			for(int i = 0; i<TracksToEnable.Length; i++){
				TracksToEnable[i].SetActive(true);
			}
		}
	}

}
