using UnityEngine;

/// <summary>
/// The driving lever of the drive view: a vertical drag on it sets TrainController's Accel from 0
/// to 1, a drag of Travel screen heights covering the whole range, and the lever leans to match.
/// </summary>
public class AccelLiver : MonoBehaviour {

	public Camera Cam;
	public bool dragging;
	public float Travel = 0.25f;
	public float MinAngle = -40.0f;
	public float MaxAngle = 40.0f;
	float firstPos;
	float firstAccel;

	void Update () {
		if(Input.GetMouseButtonDown(0)){
			Ray ray = Cam.ScreenPointToRay(Input.mousePosition);
			RaycastHit hit;
			if(Physics.Raycast(ray, out hit) && hit.collider.name == transform.name){
				firstPos = Input.mousePosition.y/Screen.height;
				firstAccel = TrainController.instance.Accel;
				dragging = true;
				TrainController.mouseOverUI = true;
			}
		}
		if(Input.GetMouseButton(0) && dragging){
			float moved = Input.mousePosition.y/Screen.height - firstPos;
			TrainController.instance.Accel = Mathf.Clamp01(firstAccel + moved / Travel);
			RepositionLiver();
		}
		if(Input.GetMouseButtonUp(0)){
			dragging = false;
			TrainController.mouseOverUI = false;
		}
	}

	public void RepositionLiver () {
		transform.localRotation = Quaternion.Euler(Mathf.Lerp(MinAngle, MaxAngle, TrainController.instance.Accel), 0, 0);
	}
}
