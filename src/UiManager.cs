/*
 * Drives the in-game HUD each frame from PlayerPrefs flags and the player's PlayerController, and
 * turns UI button presses into player actions and pause handling. Update scales the health bar,
 * swaps the lift and throw icons from the "CanLift" and "LiftedTheObject" keys, and toggles the
 * pause panel on Escape. ButtonActions is the single entry point that buttons call with a name
 * string. Two bool latches plus delayed Invokes stop a held key or a single lift from firing
 * repeatedly.
 */
using UnityEngine;

using UnityEngine.UI;
public class UiManager : MonoBehaviour {
	public GameObject PlayerObj;
	public GameObject LiftObjImg;
	public GameObject ThrowObjImg;
	public GameObject SuperPowerImg;
	public GameObject SuperPowerBgImg;
	public GameObject HealthOfPlayer;
	public GameObject StaMinaOFThePlayer;
	public GameObject PauseObj;
	public GameObject MinimapCircle;
	public bool TempBoolForpause;
	public bool TempBoolForLift;
	public GameObject TaskObj;
	// Use this for initialization
	void Start () {
		PlayerObj = GameObject.Find("Player");

		PlayerPrefs.SetInt("IsJump", 0);
		TempBoolForpause = true;
		TempBoolForLift = true;
		if (!PlayerPrefs.HasKey("LiftAch")) {
			PlayerPrefs.SetInt("LiftAch", 0);
		}
	}

	// Update is called once per frame
	void Update () {

		// Health is read on a 0–100 scale, so a health of 75 gives a fill of 0.75.
		if (PlayerObj)
			HealthOfPlayer.gameObject.GetComponent<Image>().fillAmount = PlayerObj.gameObject.GetComponent<PlayerController>().
				HealthOfThePlayer * 0.01f;

		if (PlayerPrefs.GetInt("CanLift") ==1) 
		{
			LiftObjImg.gameObject.SetActive(true);
		}
		// TempBoolForLift makes this schedule the throw icon once per lift; it is re-armed when
		// "LiftedTheObject" returns to 0 or one second after a throw.
		if (PlayerPrefs.GetInt("LiftedTheObject") == 1 && TempBoolForLift) 
		{
			LiftObjImg.gameObject.SetActive(false);
			Invoke("MakeThrowTrue",1.0f);
			TempBoolForLift = false;
		}
		if (PlayerPrefs.GetInt("LiftedTheObject") == 0)
		{
			ThrowObjImg.gameObject.SetActive(false);
			TempBoolForLift = true;
		}
		if (PlayerPrefs.GetInt("CanLift") == 0) 
		{
			LiftObjImg.gameObject.SetActive(false);
		}

		// Checked after the CanLift branch, so a lifted object hides the lift icon even while
		// CanLift is 1.
		if (PlayerPrefs.GetInt("LiftedTheObject") == 1||PlayerPrefs.GetInt("CanLift") == 0 ) 
		{
			LiftObjImg.gameObject.SetActive(false);
		}
		if (!PlayerObj) {
			PlayerObj = GameObject.Find("Player");
		}

		// GetKey stays true every frame the key is held; clearing TempBoolForpause in the first
		// branch also keeps the second branch from undoing it in the same frame until the 0.5 s
		// Invoke re-arms it.
		if (Input.GetKey(KeyCode.Escape) && PlayerPrefs.GetInt("CanShowPause") ==1) 
		{
			if (!PauseObj.activeInHierarchy && TempBoolForpause) 
			{
				PauseObj.gameObject.SetActive(true);
				TempBoolForpause = false;
				Invoke("MakePauseBoolTrue",0.5f);
			}
			if (PauseObj.activeInHierarchy && TempBoolForpause) 
			{
				PauseObj.gameObject.SetActive(false);
				Time.timeScale = 1;
				TempBoolForpause = false;
				Invoke("MakePauseBoolTrue1",0.5f);
			}
		}

	}
	/// <summary>
	/// The freeze happens here, 0.5 s after the panel opens, if it is still open. Invoke runs on
	/// scaled time, so it still fires because timeScale is 1 when it is scheduled.
	/// </summary>
	void MakePauseBoolTrue()
	{
		TempBoolForpause = true;
		if (PauseObj.activeInHierarchy)
			Time.timeScale = 0;
	}
	void MakePauseBoolTrue1()
	{
		TempBoolForpause = true;



	}
	void MakeThrowTrue()
	{
		ThrowObjImg.gameObject.SetActive(true);
	}
	void MakeTempTrue()
	{
		PlayerPrefs.SetInt("TempForLiftingObj", 0);
		TempBoolForLift = true;
	}
	void CheckAch()
	{
		
	}
	/// <summary>
	/// Names are compared whole, so one call runs at most one branch; Punch, Kick and Jump are
	/// ignored while an object is lifted.
	/// </summary>
	public void ButtonActions(string Button)
	{
		if (Button == "LiftUp") 
		{
			if (PlayerPrefs.GetInt("ShowingLiftIcon") == 2) 
			{
				PlayerPrefs.SetInt("ShowingLiftIcon", 3);
				PlayerPrefs.SetInt ("LiftAch", 1);
				Invoke ("CheckAch", 1f);
			}

			if (PlayerPrefs.GetInt ("LiftAch") == 0) 
			{
				PlayerPrefs.SetInt ("LiftAch", 1);
			}



			PlayerObj.gameObject.GetComponent<PlayerController>().LiftUpFunction();}
		if (Button == "Throw") 
		{
			if (PlayerPrefs.GetInt("ShowingLiftIcon") == 4) 
			{
				PlayerPrefs.SetInt("ShowingLiftIcon", 5);
			}
				
			ThrowObjImg.gameObject.SetActive(false);
			Invoke("MakeTempTrue",1.0f);

			PlayerObj.gameObject.GetComponent<PlayerController>().ThrowFunction();
			// Each throw costs the player 5 health.
			PlayerObj.gameObject.GetComponent<PlayerController>().
			HealthOfThePlayer =  PlayerObj.gameObject.GetComponent<PlayerController>().HealthOfThePlayer - 5.0f;
		}

		if (Button == "Punch" && PlayerPrefs.GetInt("LiftedTheObject") == 0) 
		{
			if( PlayerPrefs.GetInt("CanShowPunchHelp") == 2)
			{
				PlayerPrefs.SetInt("CanShowPunchHelp", 3);
			}

			// A "PunchValue" of 100 or more swaps the punch for the super power.
			if( PlayerPrefs.GetInt("PunchValue") < 100)
			{
				PlayerObj.gameObject.GetComponent<PlayerController> ().PunchFunction ();
			}

			if( PlayerPrefs.GetInt("PunchValue") >= 100)
			{
				PlayerObj.gameObject.GetComponent<PlayerController> ().SuperPowerFunction();
			}

		}
		if (Button == "Kick" && PlayerPrefs.GetInt("LiftedTheObject") == 0) 
		{
			if( PlayerPrefs.GetInt("CanShowPunchHelp") == 2)
			{
				PlayerPrefs.SetInt("CanShowPunchHelp", 3);
			}
			PlayerObj.gameObject.GetComponent<PlayerController>().KickFunction();

		}
		if (Button == "Jump" && PlayerPrefs.GetInt("LiftedTheObject") == 0) 
		{
			SoundController.Static.PlayJumpSound();
			if( PlayerPrefs.GetInt("JumpHelp") == 1)
			{
				PlayerPrefs.SetInt("JumpHelp", 2);
			}
			// The jump is only signalled through "IsJump", which Start resets to 0.
			PlayerPrefs.SetInt("IsJump", 1);

		}

		if (Button == "PauseClose") 
		{
			PauseObj.gameObject.SetActive(false);
			Time.timeScale = 1;
		}
		if (Button == "PauseHome") 
		{
			// timeScale persists across scene loads, so it is restored before leaving a paused
			// game.
			Time.timeScale = 1;
			Application.LoadLevel("MenuNew");
		}
		if (Button == "PauseRetry") 
		{
			Time.timeScale = 1;

			Application.LoadLevel(Application.loadedLevelName);
		}
		if (Button == "PauseMoreGames") 
		{
			Application.OpenURL("market://search?q=pub:Example Studio");
		}

		if (Button == "ShowTask") 
		{
			TaskManager.Instance.MakeMapFalse();
			TaskObj.gameObject.SetActive(true);
			// Opening the task view freezes the game until something sets timeScale back.
			Time.timeScale =0;
		}

	}
}
