/*
 * Shows and dismisses the in-level task and help popups, and keeps pausing and the HUD in step
 * with them. Opening a help popup sets the CanShowPause preference to 0 and Time.timeScale to 0.
 * Closing one, by Escape in Update or by its button in ButtonActions, sets timeScale back to 1 and
 * schedules MakePauseTrue 0.2 s later. In Level1, Update also watches PlayerPrefs flags to show
 * the punch, key and home help. The static Instance points at the last TaskManager to run Start.
 */
using UnityEngine;
using UnityEngine.UI;

public class TaskManager : MonoBehaviour 
{
	
	#region VariableDeclaration
	public GameObject TaskObj;
	public GameObject HealthObj;
	public GameObject KeyObj;
	public GameObject SuperPowerObj;
	public GameObject LiftImg;
	public GameObject ThrowImg;
	public GameObject kickBtn;
	public GameObject PunchBtn;
	public GameObject HealthImg;
	public GameObject JumpImg;
	public GameObject MoveImg;
	public GameObject BlackImg;
	public GameObject MapObj;
	public GameObject Level5Task;
	public GameObject Level5cam;
	/// <summary>
	/// When true, Start opens the task popup over the black image with the HUD hidden.
	/// </summary>
	public bool ShowTask;
	public GameObject TaskObj1;
	public GameObject TaskObj2;
	public GameObject TaskObjFirst;
	public GameObject MapHelp;
	public GameObject KeyHelp1;
	public GameObject KeyHelp2;
	public GameObject CollectableMap;
	public GameObject FinalCollectableKeyObject;
	/// <summary>
	/// Lets the Level1 key help be scheduled only once.
	/// </summary>
	public bool TempBool;
	public GameObject FightHelp;
	public GameObject Homehelp;
	public GameObject TaskBtnPopup;
	/// <summary>
	/// Lets the Level2 task-button help be scheduled only once, on the first time the task popup
	/// closes.
	/// </summary>
	public bool TempBoolForTaskBtn;
	public static TaskManager Instance;
	public GameObject StartingHelpObj;
	#endregion VariableDeclaration

	void Start()
	{
		Instance=this;
		TempBoolForTaskBtn=true;
		// This is reset at every level start. In Level1, Update moves it from 1 to 2 when it
		// schedules the punch help, and a value of 3 hides that help.
		PlayerPrefs.SetInt("CanShowPunchHelp",0);
		TempBool=true;
		if(TaskObjFirst)
		{
		// iTween.MoveFrom slides the panel in from y 600 to its placed position over 0.2 s.
		iTween.MoveFrom(TaskObjFirst.gameObject,iTween.Hash("y",600f,"time",0.2,"easetype",iTween.EaseType.easeInCubic));
		}
		if(ShowTask)
		{
			// MakeAllInvisible also hides BlackImg, so the black image has to be switched on after
			// it.
			MakeAllInvisible();
			BlackImg.gameObject.SetActive(true);
			TaskObj.gameObject.SetActive(true);
			PlayerPrefs.SetInt("CanShowPause",0);
		}
	}
	//Calling Starting Help Popup 
	void StartingHelp()
	{
		MapObj.gameObject.SetActive(false);
		PlayerPrefs.SetInt("CanShowPause",0);
		StartingHelpObj.gameObject.SetActive(true);
		Time.timeScale=0;
	}
	//For Showing Map Help Popup 
	void ShowMapHelp()
	{
		PlayerPrefs.SetInt("CanShowPause",0);
		MapHelp.gameObject.SetActive(true);
		Time.timeScale=0;
	}
	//For Showing Key Help 1 Popup 
	void ShowkeyHelp()
	{
		PlayerPrefs.SetInt("CanShowPause",0);
		KeyHelp1.gameObject.SetActive(true);
		Time.timeScale=0;
	}
	//For Showing Key Help 2 Popup 
	void ShowkeyHelp2()
	{
		PlayerPrefs.SetInt("CanShowPause",0);
		KeyHelp2.gameObject.SetActive(true);
		Time.timeScale=0;
	}
	//Making Pause True So That pause Can Be Visible 
	void MakePauseTrue()
	{
		// Turns pausing back on. It is reached through the 0.2 s delayed Invoke calls made after
		// each popup closes.
		PlayerPrefs.SetInt("CanShowPause",1);
	}
	//For Hiding The Map
	public void MakeMapFalse()
	{
		MapObj.gameObject.SetActive(false);
	}
	//For Showing The Map
	public void MakeMapTrue()
	{
		MapObj.gameObject.SetActive(true);
	}
	void Update()
	{
		//Escape Key For Getting Out of Popup 
		if(Input.GetKeyDown(KeyCode.Escape))
		{
			// Only the first active popup in this chain closes on each Escape press. The order is
			// task, map help, key help 2, key help 1, home help, task-button help, health, then
			// super power.
			if(TaskObj.gameObject.activeInHierarchy)
			{
				Time.timeScale=1;
				// MakeAllVisible turns BlackImg on, so it is switched off right after. Swapping
				// these two steps would leave the black image showing.
				MakeAllVisible();
				BlackImg.gameObject.SetActive(false);
				TaskObj.gameObject.SetActive(false);
				Debug.Log ("Close");
				if(Application.loadedLevelName=="Level1")
				{
					Invoke("StartingHelp",0.8f);
				}
				if(Application.loadedLevelName=="Level2" && TempBoolForTaskBtn)
				{
					Invoke("ShowTaskBtnHelp",2.5f);
					TempBoolForTaskBtn=false;
				}
				Invoke("MakePauseTrue",0.2f);
			}
			else if(MapHelp && MapHelp.gameObject.activeInHierarchy)
			{
				Time.timeScale=1;
				MapHelp.gameObject.SetActive(false);
				Invoke("MakePauseTrue",0.2f);
			}
			else if(KeyHelp2 && KeyHelp2.gameObject.activeInHierarchy)
			{
				Time.timeScale=1;
				KeyHelp2.gameObject.SetActive(false);
				Invoke("MakePauseTrue",0.2f);
			}
			else if(KeyHelp1 && KeyHelp1.gameObject.activeInHierarchy)
			{
				Time.timeScale=1;
				KeyHelp1.gameObject.SetActive(false);
				Invoke("MakePauseTrue",0.2f);
			}
			else if(Homehelp && Homehelp.gameObject.activeInHierarchy)
			{
				// Setting the value to 2 stops Update from reopening the home help every frame.
				PlayerPrefs.SetInt("TempForKeyPopup",2);
				Homehelp.gameObject.SetActive(false);
				Time.timeScale=1;
				Invoke("MakePauseTrue",0.2f);
			}
			else if(TaskBtnPopup && TaskBtnPopup.gameObject.activeInHierarchy)
			{
				Time.timeScale=1;
				TaskBtnPopup.gameObject.SetActive(false);
				Invoke("MakePauseTrue",0.2f);
			}
			else if(HealthObj && HealthObj.gameObject.activeInHierarchy)
			{
				Time.timeScale=1;
				MakeAllVisible();
				BlackImg.gameObject.SetActive(false);
				HealthObj.gameObject.SetActive(false);
				Invoke("MakePauseTrue",0.2f);
			}
			else if(SuperPowerObj && SuperPowerObj.gameObject.activeInHierarchy)
			{
				Time.timeScale=1;
				MakeAllVisible();
				BlackImg.gameObject.SetActive(false);
				SuperPowerObj.gameObject.SetActive(false);
				PlayerPrefs.SetInt("TempForSuperPowerPopup",1);
				Invoke("MakePauseTrue",0.2f);
			}
		}

		if(Application.loadedLevelName=="Level1")
		{
			// Two seconds after the final key object becomes active, the key help opens and pauses
			// the game. TempBool keeps this to one call.
			if(FinalCollectableKeyObject && FinalCollectableKeyObject.gameObject.activeInHierarchy && TempBool)
			{
				Invoke("ShowkeyHelp",2);
				TempBool=false;
			}
			if(PlayerPrefs.GetInt("CanShowPunchHelp")==1)
			{
				Invoke("ShowPunch",0.5f);
				PlayerPrefs.SetInt("CanShowPunchHelp",2);
			}
			if(PlayerPrefs.GetInt("CanShowPunchHelp")==3)
			{
				FightHelp.gameObject.SetActive(false);
			}
			
			// While TempForKeyPopup stays 1 (KeyClose sets it), this runs every frame, pausing and
			// showing the home help until HomeClose or Escape sets it to 2.
			if(PlayerPrefs.GetInt("TempForKeyPopup")==1 && Homehelp)
			{
				PlayerPrefs.SetInt("CanShowPause",0);
				Time.timeScale=0;
				Homehelp.gameObject.SetActive(true);
			}
		}
	}
	//For Showing Punch Button In First Level
	void ShowPunch()
	{
		FightHelp.gameObject.SetActive(true);
	}
	//For Making All Objects Invisible
	void MakeAllInvisible()
	{
		// Hides the HUD controls, the black image and the map together. MakeAllVisible undoes
		// every one of these.
		LiftImg.gameObject.SetActive(false);
		ThrowImg.gameObject.SetActive(false);
		kickBtn.gameObject.SetActive(false);
		PunchBtn.gameObject.SetActive(false);
		HealthImg.gameObject.SetActive(false);
		JumpImg.gameObject.SetActive(false);
		MoveImg.gameObject.SetActive(false);
		BlackImg.gameObject.SetActive(false);
		MapObj.gameObject.SetActive(false);
	}
	//For Making All Objects Visible
	void MakeAllVisible()
	{
		LiftImg.gameObject.SetActive(true);
		ThrowImg.gameObject.SetActive(true);
		kickBtn.gameObject.SetActive(true);
		PunchBtn.gameObject.SetActive(true);
		HealthImg.gameObject.SetActive(true);
		JumpImg.gameObject.SetActive(true);
		MoveImg.gameObject.SetActive(true);
		BlackImg.gameObject.SetActive(true);
		MapObj.gameObject.SetActive(true);
	}

	//PopUp button Actions 
	public void ButtonActions(string ClickedButton)
	{
		if(ClickedButton=="MapClose")
		{
			SoundController.Static.PlayClickSound();
			// timeScale goes back to 1 before MakePauseTrue is scheduled. Invoke counts scaled
			// time, so the 0.2 s delay would not run down while the game is paused.
			Time.timeScale=1;
			MapHelp.gameObject.SetActive(false);
			Invoke("MakePauseTrue",0.2f);
		}
		if(ClickedButton=="keyHelp1")
		{
			SoundController.Static.PlayClickSound();
			Time.timeScale=1;
			KeyHelp1.gameObject.SetActive(false);
			Invoke("MakePauseTrue",0.2f);
		}

		if(ClickedButton=="KeyHelp2")
		{
			SoundController.Static.PlayClickSound();
			Time.timeScale=1;
			KeyHelp2.gameObject.SetActive(false);
			Invoke("MakePauseTrue",0.2f);
		}
		if(ClickedButton=="FightClose")
		{
			SoundController.Static.PlayClickSound();
			FightHelp.gameObject.SetActive(false);
		}
		if(ClickedButton=="HomeClose")
		{
			SoundController.Static.PlayClickSound();
			PlayerPrefs.SetInt("TempForKeyPopup",2);
			Homehelp.gameObject.SetActive(false);
			Time.timeScale=1;
			Invoke("MakePauseTrue",0.2f);
		}
		if(ClickedButton=="TaskClose")
		{
			SoundController.Static.PlayClickSound();
			Time.timeScale=1;
			MakeAllVisible();
			BlackImg.gameObject.SetActive(false);
			TaskObj.gameObject.SetActive(false);
			Debug.Log ("Close");
			if(Application.loadedLevelName=="Level1")
			{
				Invoke("StartingHelp",0.8f);
			}
			if(Application.loadedLevelName=="Level2" && TempBoolForTaskBtn)
			{
				Invoke("ShowTaskBtnHelp",2.5f);
				TempBoolForTaskBtn=false;
			}
			Invoke("MakePauseTrue",0.2f);
		}
		if(ClickedButton=="HealthClose")
		{
			SoundController.Static.PlayClickSound();
			Debug.Log ("Close");
			Time.timeScale=1;
			MakeAllVisible();
			BlackImg.gameObject.SetActive(false);
			HealthObj.gameObject.SetActive(false);
			Invoke("MakePauseTrue",0.2f);
		}
		if(ClickedButton=="KeyClose")
		{
			SoundController.Static.PlayClickSound();
			Debug.Log ("Close");
			Time.timeScale=1;
			MakeAllVisible();
			BlackImg.gameObject.SetActive(false);
			KeyObj.gameObject.SetActive(false);
			// This arms the Level1 home help, which Update opens on the next frame.
			PlayerPrefs.SetInt("TempForKeyPopup",1);
			Invoke("MakePauseTrue",0.2f);
		}
		if(ClickedButton=="SuperPowerClose")
		{
			SoundController.Static.PlayClickSound();
			Debug.Log ("Close");
			Time.timeScale=1;
			MakeAllVisible();
			BlackImg.gameObject.SetActive(false);
			SuperPowerObj.gameObject.SetActive(false);
			PlayerPrefs.SetInt("TempForSuperPowerPopup",1);
			Invoke("MakePauseTrue",0.2f);
		}
		if(ClickedButton=="Level5TaskClose")
		{
			SoundController.Static.PlayClickSound();
			Time.timeScale=1;
			MakeAllVisible();
			BlackImg.gameObject.SetActive(false);
			Level5Task.gameObject.SetActive(false);
			Level5cam.gameObject.SetActive(false);
			Invoke("MakePauseTrue",0.2f);
		}
		if(ClickedButton=="TaskClose1")
		{
			SoundController.Static.PlayClickSound();
			// A missing TaskObj1 is skipped, but MakePauseTrue is scheduled either way.
			if(TaskObj1)
			{
			TaskObj1.gameObject.SetActive(false);
			Time.timeScale=1;
			}
			Invoke("MakePauseTrue",0.2f);
		}
		if(ClickedButton=="TaskClose2")
		{
			SoundController.Static.PlayClickSound();
			if(TaskObj2)
			{
			TaskObj2.gameObject.SetActive(false);
			Time.timeScale=1;
			}
			Invoke("MakePauseTrue",0.2f);
		}
		if(ClickedButton=="TaskBtnClose")
		{
			SoundController.Static.PlayClickSound();
			TaskBtnPopup.gameObject.SetActive(false);
			Time.timeScale=1;
			Invoke("MakePauseTrue",0.2f);
		}
		if(ClickedButton=="StartingClose")
		{
			// The map is turned back on here because StartingHelp hid it.
			MapObj.gameObject.SetActive(true);
			SoundController.Static.PlayClickSound();
			StartingHelpObj.gameObject.SetActive(false);
			Time.timeScale=1;
			Invoke("MakePauseTrue",0.2f);
			// ShowMapHelp pauses the game at 1.5 s. Because Invoke counts scaled time, the key
			// help 2 call then waits until the map help closes and fires about 1 s after that.
			Invoke("ShowMapHelp",1.5f);
			Invoke("ShowkeyHelp2",2.5f);
		}
	}

	void ShowTaskBtnHelp()
	{
		// Pauses the same way as the other popup-opening methods. TaskBtnClose or Escape closes
		// it.
		PlayerPrefs.SetInt("CanShowPause",0);
		TaskBtnPopup.gameObject.SetActive(true);
		Time.timeScale=0;
	}
}
