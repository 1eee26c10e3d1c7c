/*
 * Builds the level-select screen from the saved unlock count. The first "UnLockedLevels" level
 * buttons are shown with their lock covers hidden, and the levels are split across two pages, one
 * visible at a time. A level button records the scene name in Loading.LevelToLoad and the level
 * number in "ClickedLevel", then moves to the "Loading" scene after half a second. Next and Prev
 * only set CurrentCount and let CheckLocks switch the visible page.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class NewLevelSelection : MonoBehaviour
{
	public GameObject[] AllLevels;
	public GameObject[] LockedLevels;

	public GameObject UnLockPart1,UnLockPart2;
	public GameObject LockPart1, LockPart2;
	public GameObject NextBtn, PreBtn;
	/// <summary>
	/// Visible page, 1 or 2; CheckLocks changes nothing for any other value.
	/// </summary>
	public int CurrentCount;

	void Awake ()
	{
		
	}

	// Use this for initialization
	void Start ()
	{
		// First-run defaults: only level 1 is unlocked, and level 1 is recorded as the last pick.
		if (!PlayerPrefs.HasKey ("UnLockedLevels")) {
			PlayerPrefs.SetInt ("UnLockedLevels", 1);
		}

		if (!PlayerPrefs.HasKey ("ClickedLevel")) {
			PlayerPrefs.SetInt ("ClickedLevel", 1);
		}

		// AllLevels and LockedLevels are index-aligned, with element i being level i + 1. Each
		// array needs at least "UnLockedLevels" entries, or the loop throws
		// IndexOutOfRangeException. Entries past the count keep whatever state the scene gave
		// them.
		for (int i = 0; i < PlayerPrefs.GetInt ("UnLockedLevels"); i++) {
			AllLevels [i].gameObject.SetActive (true);
			LockedLevels [i].gameObject.SetActive (false);
		}


		// Opens on the page holding the furthest unlocked level: up to 10 unlocked shows page 1,
		// while 12 unlocked shows page 2, where levels 11 onward sit.
		if (PlayerPrefs.GetInt ("UnLockedLevels") <= 10) {			
			CurrentCount = 1;
		} else {			
			CurrentCount = 2;
		}
		CheckLocks ();

		// A missing "MusicBool" reads as 0, so music stays off until it is stored as 1.
		if (PlayerPrefs.GetInt ("MusicBool") == 1) {
			SoundController.Static.gameObject.GetComponent<AudioSource> ().Play ();
		}
	}
	
	// Update is called once per frame
	void Update ()
	{
	}

	void BackBtnAction ()
	{
		Application.LoadLevel ("CharSel");
	}

	void LoadnextLevel ()
	{

		Application.LoadLevel ("Loading");

	}





	/// <summary>
	/// The UI passes the level number as a string from "1" to "15"; each maps to the scene name
	/// "Level" plus that number.
	/// </summary>
	public void ButtonActions (string ClickedBtn)
	{

		if (ClickedBtn == "Back") {
			SoundController.Static.PlayClickSound ();
			Invoke ("BackBtnAction", 0.5f);		
		}

		if (ClickedBtn == "1") {
			SoundController.Static.LevelSelBtn ();
			// The Invoke fires 0.5 s later, so the LevelToLoad and ClickedLevel assignments below
			// are already in place when the "Loading" scene starts.
			Invoke ("LoadnextLevel", 0.5f);		
			Loading.LevelToLoad = "Level1";
			PlayerPrefs.SetInt ("ClickedLevel", 1);
			Debug.Log ("1");
		}

		if (ClickedBtn == "2") {
			SoundController.Static.LevelSelBtn ();
			Invoke ("LoadnextLevel", 0.5f);		
			Loading.LevelToLoad = "Level2";
			PlayerPrefs.SetInt ("ClickedLevel", 2);
			Debug.Log ("2");
		}

		if (ClickedBtn == "3") {
			SoundController.Static.LevelSelBtn ();
			Invoke ("LoadnextLevel", 0.5f);		
			Loading.LevelToLoad = "Level3";
			PlayerPrefs.SetInt ("ClickedLevel", 3);
			Debug.Log ("3");
		}

		if (ClickedBtn == "4") {
			SoundController.Static.LevelSelBtn ();
			Invoke ("LoadnextLevel", 0.5f);		
			Loading.LevelToLoad = "Level4";
			PlayerPrefs.SetInt ("ClickedLevel", 4);
			Debug.Log ("4");
		}

		if (ClickedBtn == "5") {
			SoundController.Static.LevelSelBtn ();
			Invoke ("LoadnextLevel", 0.5f);		
			Loading.LevelToLoad = "Level5";
			PlayerPrefs.SetInt ("ClickedLevel", 5);
			Debug.Log ("5");
		}

		if (ClickedBtn == "6") {
			SoundController.Static.LevelSelBtn ();
			Invoke ("LoadnextLevel", 0.5f);		
			Loading.LevelToLoad = "Level6";
			PlayerPrefs.SetInt ("ClickedLevel", 6);
			Debug.Log ("6");
		}

		if (ClickedBtn == "7") {
			SoundController.Static.LevelSelBtn ();
			Invoke ("LoadnextLevel", 0.5f);		
			Loading.LevelToLoad = "Level7";
			PlayerPrefs.SetInt ("ClickedLevel", 7);
			Debug.Log ("7");
		}

		if (ClickedBtn == "8") {
			SoundController.Static.LevelSelBtn ();
			Invoke ("LoadnextLevel", 0.5f);		
			Loading.LevelToLoad = "Level8";
			PlayerPrefs.SetInt ("ClickedLevel", 8);
			Debug.Log ("8");
		}

		if (ClickedBtn == "9") {
			SoundController.Static.LevelSelBtn ();
			Invoke ("LoadnextLevel", 0.5f);		
			Loading.LevelToLoad = "Level9";
			PlayerPrefs.SetInt ("ClickedLevel", 9);
			Debug.Log ("9");
		}

		if (ClickedBtn == "10") {
			SoundController.Static.LevelSelBtn ();
			Invoke ("LoadnextLevel", 0.5f);		
			Loading.LevelToLoad = "Level10";
			PlayerPrefs.SetInt ("ClickedLevel", 10);
			Debug.Log ("10");
		}
		if (ClickedBtn == "11") {
			SoundController.Static.LevelSelBtn ();
			Invoke ("LoadnextLevel", 0.5f);
			Loading.LevelToLoad = "Level11";
			PlayerPrefs.SetInt ("ClickedLevel", 11);
			Debug.Log ("11");
		}

		if (ClickedBtn == "12") {
			SoundController.Static.LevelSelBtn ();
			Invoke ("LoadnextLevel", 0.5f);
			Loading.LevelToLoad = "Level12";
			PlayerPrefs.SetInt ("ClickedLevel", 12);
			Debug.Log ("12");
		}

		if (ClickedBtn == "13") {
			SoundController.Static.LevelSelBtn ();
			Invoke ("LoadnextLevel", 0.5f);
			Loading.LevelToLoad = "Level13";
			PlayerPrefs.SetInt ("ClickedLevel", 13);
			Debug.Log ("13");
		}

		if (ClickedBtn == "14") {
			SoundController.Static.LevelSelBtn ();
			Invoke ("LoadnextLevel", 0.5f);
			Loading.LevelToLoad = "Level14";
			PlayerPrefs.SetInt ("ClickedLevel", 14);
			Debug.Log ("14");
		}

		if (ClickedBtn == "15") {
			SoundController.Static.LevelSelBtn ();
			Invoke ("LoadnextLevel", 0.5f);
			Loading.LevelToLoad = "Level15";
			PlayerPrefs.SetInt ("ClickedLevel", 15);
			Debug.Log ("15");
		}

		// Paging does not check unlock state; locked levels stay covered by their LockedLevels
		// entries.
		if (ClickedBtn == "Next") {
			SoundController.Static.PlayClickSound ();
			CurrentCount = 2;
			CheckLocks ();


		}

		if (ClickedBtn == "Prev") {
			SoundController.Static.PlayClickSound ();
			CurrentCount = 1;
			CheckLocks ();
		}

		if (ClickedBtn == "Free500") {
			SoundController.Static.PlayClickSound ();
			AdsManager.Instance.ShowRewardedVideo (RewardType.Coins);
		}
		if (ClickedBtn == "UAL") {
			SoundController.Static.PlayClickSound ();
			Purchaser.Instance.BuyProductID (1);
		}
	}


	/// <summary>
	/// The two branches toggle the same six objects in opposite ways, so each page shows its own
	/// unlocked and locked groups and only the arrow leading to the other page.
	/// </summary>
	void CheckLocks ()
	{
		if (CurrentCount == 1) {
			UnLockPart1.gameObject.SetActive (true);
			UnLockPart2.gameObject.SetActive (false);
			LockPart1.gameObject.SetActive (true);
			LockPart2.gameObject.SetActive (false);
			PreBtn.SetActive (false);
			NextBtn.SetActive (true);

		} else if (CurrentCount == 2) {
			UnLockPart1.gameObject.SetActive (false);
			UnLockPart2.gameObject.SetActive (true);
			LockPart1.gameObject.SetActive (false);
			LockPart2.gameObject.SetActive (true);
			PreBtn.SetActive (true);
			NextBtn.SetActive (false);

		}
	}
}
