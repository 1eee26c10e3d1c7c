/*
 * Turns the train's current speed into a needle angle and a number every frame. Start caches the
 * shared TrainSelfControll instance and the needle's resting rotation. Update maps speed as a
 * fraction of maximum onto the min-to-max sweep, clamps it, and eases the needle toward that
 * angle.
 */
using UnityEngine;
using UnityStandardAssets.ImageEffects;
using UnityEngine.UI;

public class SpeedometerUI : MonoBehaviour {

	Quaternion originalRotation;
	public float min;
	public float max;
	public float rotValue;

	public TrainSelfControll Scon;
	public RectTransform RT;
	public Text SpeedText;

	// Use this for initialization
	void Start () {
		Scon = TrainSelfControll.instance;
		originalRotation = transform.localRotation;
		RT = GetComponent<RectTransform>();
	}

	// Update is called once per frame
	void Update () {

		// Example: min 0, max 240, CurSpeed 50 of MaxSpeed 100 gives 120 degrees; a speed above
		// maximum is cut back to max by ClampAngle.
		rotValue = min + (max - min) * (Scon.CurSpeed / Scon.MaxSpeed);
		rotValue = ClampAngle(rotValue, min, max);


		// The negative forward axis turns the needle clockwise on screen as the speed rises.
		Quaternion rotChange = Quaternion.AngleAxis(rotValue, -Vector3.forward);
		// At 60 fps, smoothDeltaTime*60 is about 1, so the needle closes roughly a tenth of the
		// remaining gap each frame; dividing by timeScale scales that step with the game speed.
		RT.localRotation = Quaternion.Slerp(transform.localRotation, originalRotation * rotChange, 0.1f * Time.smoothDeltaTime * 60 / Time.timeScale);


		// Within one unit of the maximum, the readout shows the maximum itself; for example, 99.3
		// of 100 reads 100.
		if (Scon.CurSpeed < Scon.MaxSpeed - 1) {
			SpeedText.text = ((int)(Scon.CurSpeed)).ToString();
		} else {
			SpeedText.text = ((int)(Scon.MaxSpeed)).ToString();
		}
	

	}

	/// <summary>
	/// Wraps angle with modulo 360 and then limits it into the range defined by min and max parameters.
	/// </summary>
	public float ClampAngle (float angle, float min, float max) {
		angle = angle%360;
		if ((angle >= -360F) && (angle <= 360F)) {
			if (angle < -360F) {
				angle += 360F;
			}
			if (angle > 360F) {
				angle -= 360F;
			}			
		}
		// Whatever the wrap does, the result always lies in [min, max].
		return Mathf.Clamp(angle, min, max);
	}

}
