/*
 * Shows the turn help hint when the engine's collider enters this trigger.
 */
using UnityEngine;

public class TurnHelpTrigger : MonoBehaviour {

	void OnTriggerEnter(Collider col)
	{
		if(col.gameObject.name == "EngineCollider")
		{
			TrainController.instance.Scon.TurnHelper3D(true);
		}
	}

}
