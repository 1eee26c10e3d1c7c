/*
 * Turns a 3D lever into steering. A press whose raycast hits an object with this transform's name
 * starts a drag. The horizontal drag distance, as a fraction of screen width, picks a left or
 * right turn on TrainController and tilts the lever 40 degrees. Dragging sets
 * TrainController.mouseOverUI, and on level 2 a turn hides the turn help hint.
 */
using UnityEngine;

public class TurnLiver : MonoBehaviour {

	public Camera Cam ;
	public bool dragging ;
	public float direction ;
	private float firstPos;
	private float curPos;

	TrainController Controller ;


	void Start () {
		Controller = TrainController.instance ;
	}

	public void ResetTurnLiver()
	{
		Debug.Log("ResetTurnLiver");
		transform.localRotation = Quaternion.Euler(0,0,0);
		TrainController.instance.resetTurns();
	}
	void Update () {
		if(Input.GetMouseButtonDown(0)){
			Ray ray = Cam.ScreenPointToRay(Input.mousePosition);
			RaycastHit hit;
			if(Physics.Raycast(ray, out hit))
			{
				if(hit.collider.name == transform.name){
					// Positions are fractions of screen width, so the 0.01 thresholds mean one
					// percent of the screen at any resolution.
					firstPos = Input.mousePosition.x/Screen.width;
					direction = 0;
					dragging = true  ;
					TrainController.mouseOverUI = true;
				}
			}
		}

		if(Input.GetMouseButton(0) && dragging){
			curPos = Input.mousePosition.x/Screen.width;
			direction = curPos-firstPos;
			firstPos = Mathf.Lerp(firstPos,curPos,0.001f);
		}
		if(Input.GetMouseButtonUp(0)){
			dragging = false;
			direction = 0;
			TrainController.mouseOverUI = false;
		}

		// Dragging from 0.50 to 0.53 gives 0.03, which turns right. Values between -0.01 and 0.01
		// leave the lever at its last tilt.
		if(direction > 0.01f)
		{
			Debug.Log("right");
			transform.localRotation = Quaternion.Euler(0,0,-40);
			TrainController.instance.turnLeft(false);

			if(Controller.CurLevel == 2 && Controller.Scon.CanShowHelp && Controller.Scon.TurnHelp.activeInHierarchy )

			{
				Controller.Scon.TurnHelper3D(false);
			}

		}
		if(direction < -0.01f)
		{
			Debug.Log("Left");
			TrainController.instance.turnLeft(true);
			transform.localRotation = Quaternion.Euler(0,0,40);
			if(Controller.CurLevel == 2 && Controller.Scon.CanShowHelp && Controller.Scon.TurnHelp.activeInHierarchy )
			{
			Controller.Scon.TurnHelper3D(false);
			}




		}

	}
}
