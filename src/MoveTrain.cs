using UnityEngine;

/// <summary>
/// Drives the train's body forward at TrainController's Accel times MaxSpeed. While Breaking it
/// slows by BreakPower a second down to a halt, then clears Breaking; FreezTrain holds it still
/// until unFreezTrain.
/// </summary>
public class MoveTrain : MonoBehaviour {

	public TrainSelfControll Scont;
	public float BreakPower = 10.0f;
	public bool Frozen;
	Rigidbody rb;
	float speed;

	void Awake () {
		rb = GetComponent<Rigidbody>();
	}

	void Update () {
		TrainController controller = TrainController.instance;
		if(Frozen){
			speed = 0;
		}else if(controller.Breaking){
			speed = Mathf.Clamp(speed - BreakPower * Time.deltaTime, 0, speed);
			if(speed == 0)
				controller.Breaking = false;
		}else{
			speed = controller.Accel * Scont.MaxSpeed;
		}
		rb.velocity = transform.forward * speed;
	}

	public void FreezTrain () {
		Frozen = true;
	}

	public void unFreezTrain () {
		Frozen = false;
	}
}
