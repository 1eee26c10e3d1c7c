using UnityEngine;

/// <summary>
/// A door of the train. Opening lets the passengers step in; once they are aboard the door button
/// turns into the close button.
/// </summary>
public class TrainDoor : MonoBehaviour {

	public Animator DoorAnim;
	public GameObject Passengers;
	public float StepTime = 2.0f;

	void OpenDoor () {
		DoorAnim.SetBool("Open", true);
	}

	void CloseDoor () {
		DoorAnim.SetBool("Open", false);
	}

	void StepIn () {
		Invoke("PassengersIn", StepTime);
	}

	void StepOut () {
		Passengers.SetActive(false);
	}

	void PassengersIn () {
		Passengers.SetActive(true);
		TrainController.instance.DoorCanbeClosed = true;
		TrainController.instance.ShowDoorButton();
	}
}
