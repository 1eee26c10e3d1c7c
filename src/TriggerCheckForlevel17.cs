/*
 * Fails the level once, when an object whose root is named Enemy enters this trigger. It hides the
 * HUD, map and helicopter, shows the camera and explosion, and loads LevelFail 2.05 s later.
 */
using UnityEngine;

public class TriggerCheckForlevel17 : MonoBehaviour {

	public GameObject Camera;
	public GameObject Explosion;
	public GameObject HudObj;
	public GameObject MapObj;
	public GameObject Helicopter;
	public bool TempBool;

	void Start () 
	{
		TempBool=true;
	}

	void Update () 
	{
	}
	void OnTriggerEnter(Collider Coll)
	{

		if(Coll.gameObject.transform.root.name=="Enemy" && TempBool)
		{
			if(HudObj)
			{
				// Zeroes NewTouch's static input vector and its joystick image position before the
				// HUD is hidden.
				NewTouch.InputVector=Vector3.zero;
				NewTouch.joystickImage.rectTransform.anchoredPosition = Vector3.zero;
				HudObj.gameObject.SetActive(false);
			}
			Camera.gameObject.SetActive(true);
			Explosion.gameObject.SetActive(true);
			HudObj.gameObject.SetActive(false);
			MapObj.gameObject.SetActive(false);
			Helicopter.gameObject.SetActive(false);
			Debug.Log ("CallLevelfail");
			Invoke("CallLevelFail",2.05f);
			TempBool=false;
	
		}
	}
	void CallLevelFail()
	{
		Application.LoadLevel("LevelFail");
	}
}
