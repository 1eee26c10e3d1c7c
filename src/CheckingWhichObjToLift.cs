/*
 * Tracks which tagged object is inside this trigger so it can be lifted, and passes that state to
 * other scripts through PlayerPrefs keys, not fields. Start resets the flags. OnTriggerStay acts
 * only while TempForLiftingObj is 1: it stores the object in LiftableObj, sets CanLift to 1 and
 * attaches CarScriptForDertroyotherObj. OnTriggerExit clears those and sets TempForLiftingObj back
 * to 0. In IntroLevel, the first qualifying contact moves CheckingForIntroPopup from 1 to 2 and
 * sets ShowingLiftIcon to 2, so that step runs once per level load.
 */
using UnityEngine;

public class CheckingWhichObjToLift : MonoBehaviour
{
	private void Start()
	{
		PlayerPrefs.SetInt("CanLift", 0);
		PlayerPrefs.SetInt("CheckingForIntroPopup", 0);
		// Only IntroLevel arms the popup step; in other levels CheckingForIntroPopup stays 0 and
		// the popup checks in OnTriggerStay never pass.
		if (Application.loadedLevelName == "IntroLevel")
		{
			PlayerPrefs.SetInt("CheckingForIntroPopup", 1);
		}
		PlayerPrefs.SetInt("ShowingLiftIcon", 0);
	}

	private void Update()
	{
	}

	private void OnTriggerStay(Collider Coll)
	{
		if (Coll.gameObject.tag == "LiftableObj" && PlayerPrefs.GetInt("TempForLiftingObj") == 1)
		{
			if (PlayerPrefs.GetInt("CheckingForIntroPopup") == 1)
			{
				PlayerPrefs.SetInt("ShowingLiftIcon", 2);
				PlayerPrefs.SetInt("CheckingForIntroPopup", 2);
			}
			LiftableObj = Coll.gameObject;
			PlayerPrefs.SetInt("CanLift", 1);
			// OnTriggerStay runs every physics step, so this check keeps the object to a single
			// CarScriptForDertroyotherObj.
			if (Coll.gameObject.GetComponent<CarScriptForDertroyotherObj>() == null)
			{
				Coll.gameObject.AddComponent<CarScriptForDertroyotherObj>();
			}
		}
		if (Coll.gameObject.tag == "CarObj" && PlayerPrefs.GetInt("TempForLiftingObj") == 1)
		{
			if (PlayerPrefs.GetInt("CheckingForIntroPopup") == 1)
			{
				PlayerPrefs.SetInt("ShowingLiftIcon", 2);
				PlayerPrefs.SetInt("CheckingForIntroPopup", 2);
			}
			LiftableObj = Coll.gameObject;
			PlayerPrefs.SetInt("CanLift", 1);
			if (Coll.gameObject.GetComponent<CarScriptForDertroyotherObj>() == null)
			{
				Coll.gameObject.AddComponent<CarScriptForDertroyotherObj>();
			}
		}
		if (Coll.gameObject.tag == "LiftableStreetProp" && PlayerPrefs.GetInt("TempForLiftingObj") == 1)
		{
			if (PlayerPrefs.GetInt("CheckingForIntroPopup") == 1)
			{
				PlayerPrefs.SetInt("ShowingLiftIcon", 2);
				PlayerPrefs.SetInt("CheckingForIntroPopup", 2);
			}
			// The prop gets a Rigidbody of mass 1000 and the LiftableObj tag. From the next
			// physics step it takes the first branch, which records LiftableObj and sets CanLift;
			// this branch sets neither.
			Coll.gameObject.AddComponent<Rigidbody>();
			Coll.gameObject.tag = "LiftableObj";
			Coll.gameObject.GetComponent<Rigidbody>().mass = 1000f;
			if (Coll.gameObject.GetComponent<CarScriptForDertroyotherObj>() == null)
			{
				Coll.gameObject.AddComponent<CarScriptForDertroyotherObj>();
			}
		}
	}

	private void OnTriggerExit(Collider Coll)
	{
		// A street prop retagged above counts as LiftableObj here, so its exit clears the lift
		// state too.
		if (Coll.gameObject.tag == "LiftableObj")
		{
			PlayerPrefs.SetInt("TempForLiftingObj", 0);
			LiftableObj = null;
			PlayerPrefs.SetInt("CanLift", 0);
		}
		if (Coll.gameObject.tag == "LiftableObj")
		{
			PlayerPrefs.SetInt("TempForLiftingObj", 0);
			LiftableObj = null;
			PlayerPrefs.SetInt("CanLift", 0);
		}
		if (Coll.gameObject.tag == "CarObj")
		{
			PlayerPrefs.SetInt("TempForLiftingObj", 0);
			LiftableObj = null;
			PlayerPrefs.SetInt("CanLift", 0);
		}
	}

	public GameObject LiftableObj;

	public GameObject LiftToObj;
}
