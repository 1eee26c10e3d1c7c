/*
 * Switches a junction between two tracks by enabling the colliders under one track and disabling
 * those under the other. Start applies the DefaultLeft choice. While a collider named
 * EngineCollider stays in this trigger, TrainController's LeftTurn or RightTurn flag re-selects
 * the track on each physics step.
 */
using UnityEngine;

public class TurnManager : MonoBehaviour {
	public Transform LeftTrack,RightTrack;

	public bool DefaultLeft;
	public bool TargetisLeft; 

	
	void Start () {
		if(DefaultLeft)
		{
			foreach(Collider c in RightTrack.GetComponentsInChildren<Collider>())
			{
				c.enabled = false;
			}


			foreach(Collider c in LeftTrack.GetComponentsInChildren<Collider>())
			{
				c.enabled = true;
			}
		}else{

			foreach(Collider c in LeftTrack.GetComponentsInChildren<Collider>())
			{
				c.enabled = false;
			}

			foreach(Collider c in RightTrack.GetComponentsInChildren<Collider>())
			{
				c.enabled = true;
			}
		}
	}
	
	void Update () {

	}

	public void OnTriggerEnter(Collider other){
		}

public void OnTriggerStay(Collider other){
		if(other.gameObject.name == "EngineCollider")	//it is the engine
		{
			
			if(TrainController.instance.LeftTurn)
			{
				foreach(Collider c in RightTrack.GetComponentsInChildren<Collider>())
				{
					c.enabled = false;
				}
				
				
				foreach(Collider c in LeftTrack.GetComponentsInChildren<Collider>())
				{
					c.enabled = true;
				}
			}

			// If both flags are set, the right track wins because this check runs second.
			if(TrainController.instance.RightTurn)
			{
				Debug.Log("TurnRight");
				foreach(Collider c in LeftTrack.GetComponentsInChildren<Collider>())
				{
					c.enabled = false;
				}
				
				foreach(Collider c in RightTrack.GetComponentsInChildren<Collider>())
				{
					c.enabled = true;
				}
			}
		}
	}
}
