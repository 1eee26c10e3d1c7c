/*
 * Drives a character-selection screen where an index from 1 to 9 picks which character is framed.
 * Each frame, Update eases this object's transform toward that character's marker. CheckLock sets
 * the price label and the Buy, Select, Customize, share and video buttons from per-character
 * PlayerPrefs flags. ButtonActions is the UI entry point: Next and Prev step the index with
 * wrap-around and rerun CheckLock, Buy spends coins from TotalScore and sets a purchase flag, and
 * the other actions save the choice and load other scenes. Coins, unlock flags and the chosen
 * character all live in PlayerPrefs, so they outlast scene loads.
 */
using UnityEngine;
using UnityEngine.UI;

public class CharSelection : MonoBehaviour {

	/// <summary>
	/// Markers for characters 1 to 9; MoveCamera reads both the position and the rotation of the
	/// marker that matches CurrentCount and steers this object toward them.
	/// </summary>
	public GameObject Char1MovePos;
	public GameObject Char2MovePos;
	public GameObject Char3MovePos;
	public GameObject Char4MovePos;
	public GameObject Char5MovePos;
	public GameObject Char6MovePos;
	public GameObject Char7MovePos;
	public GameObject Char8MovePos;
	public GameObject Char9MovePos;

	/// <summary>
	/// speedToMove scales the fraction of the remaining distance covered per frame; RotateSpeed is
	/// the cap on degrees turned per second.
	/// </summary>
	public float speedToMove;
	public float RotateSpeed;
	/// <summary>
	/// The selected character, expected in 1..9; every branch in CheckLock, MoveCamera and Buy is
	/// keyed on this value, so a value outside that range matches none of them and leaves the view
	/// and buttons as they were.
	/// </summary>
	public int CurrentCount;

	public GameObject PrevBtn;
	public GameObject NextBtn;
	public GameObject BuyBtn;
	public GameObject SelectBtn;
	public GameObject FShareToUnlock;

	/// <summary>
	/// Indexed as CurrentCount - 1 from 0 to 8, so the array needs at least nine entries; once a
	/// character is owned, its entry's text is replaced with "Available".
	/// </summary>
	public Text[] PlayerPricesTexts;
	public GameObject StarsObj;
	public Text TotalCoins;
	public GameObject CustomizeBtn;

	/// <summary>
	/// One button for each of characters 3 to 9. CheckLock shows only the one for the current
	/// character, and only while that character is still locked.
	/// </summary>
	public GameObject VideoBtnForChar3;
	public GameObject VideoBtnForChar4;
	public GameObject VideoBtnForChar5;
	public GameObject VideoBtnForChar6;
	public GameObject VideoBtnForChar7;
	public GameObject VideoBtnForChar8;
	public GameObject VideoBtnForChar9;

	/// <summary>
	/// Set in Start, so it stays null until this component's Start has run.
	/// </summary>
	public static CharSelection Instance;

	// Use this for initialization
	void Start () {
		Instance = this;

		FShareToUnlock.gameObject.SetActive(false);
		// Reset to 0 every time this screen starts, whatever was stored before.
		PlayerPrefs.SetInt ("IsSelectedWeapon", 0);

		// First run: character 1 becomes the default so GetInt below never falls back to 0, which
		// no branch handles.
		if (!PlayerPrefs.HasKey ("SelectedChar")) {
			PlayerPrefs.SetInt("SelectedChar",1);
		}

		// The panel shows the saved character from the start.
		CurrentCount = PlayerPrefs.GetInt ("SelectedChar");
		CheckLock ();

	}
	/// <summary>
	/// Hides all seven video buttons; CheckLock calls this before showing one, so at most one is
	/// visible at a time.
	/// </summary>
	void MakeVideoBTnsFalse(){
		VideoBtnForChar3.gameObject.SetActive (false);
		VideoBtnForChar4.gameObject.SetActive (false);
		VideoBtnForChar5.gameObject.SetActive (false);
		VideoBtnForChar6.gameObject.SetActive (false);
		VideoBtnForChar7.gameObject.SetActive (false);
		VideoBtnForChar8.gameObject.SetActive (false);
		VideoBtnForChar9.gameObject.SetActive (false);
	}
	// Update is called once per frame
	void Update () {

		// CheckLock never hides video buttons for character 1, so this per-frame call clears any
		// left visible from another character.
		if (CurrentCount == 1) {
			MakeVideoBTnsFalse ();

		}
		// Character 2 is re-applied every frame from Player2Buyed, so its buttons follow the flag
		// at once even if it changes outside this screen. Buy is never offered here, because the
		// Buy action has no case for character 2.
		if (CurrentCount == 2) {
			MakeVideoBTnsFalse ();
			if(PlayerPrefs.GetInt("Player2Buyed") == 0){
				FShareToUnlock.gameObject.SetActive (true);
				SelectBtn.gameObject.SetActive (false);
				CustomizeBtn.gameObject.SetActive (false);
				BuyBtn.gameObject.SetActive (false);
			}
			if(PlayerPrefs.GetInt("Player2Buyed") == 1){
				FShareToUnlock.gameObject.SetActive (false);
				SelectBtn.gameObject.SetActive (true);
				CustomizeBtn.gameObject.SetActive (true);
				BuyBtn.gameObject.SetActive (false);
			}
		} else {
			// For any other character the share button is forced off each frame, so it cannot
			// linger after leaving character 2.
			FShareToUnlock.gameObject.SetActive (false);
		}
		// Escape leaves for the menu without saving CurrentCount to SelectedChar.
		if(Input.GetKeyDown(KeyCode.Escape)){
			Application.LoadLevel ("Menu");
		}
		// Refreshed every frame, so a purchase's deduction shows on the next frame with no
		// explicit update.
		TotalCoins.text = PlayerPrefs.GetInt ("TotalScore").ToString ();
		MoveCamera ();

	}



	/// <summary>
	/// Rebuilds the price and button state for CurrentCount: it hides every price label, shows the
	/// current one, then picks buttons by the 0/1 purchase flag. PlayerPrefs.GetInt returns 0 for a
	/// missing key, so a character never bought reads as locked. A stored flag other than 0 or 1
	/// matches neither branch, and the buttons stay as they were.
	/// </summary>
	public void CheckLock(){

		// Character 1 has no purchase flag and is always treated as owned.
		if (CurrentCount == 1) {
			for(int i=0;i<PlayerPricesTexts.Length;i++){
				PlayerPricesTexts [i].gameObject.SetActive (false);
			}
			PlayerPricesTexts[0].gameObject.SetActive(true);
			BuyBtn.gameObject.SetActive (false);
			SelectBtn.gameObject.SetActive (true);
			CustomizeBtn.gameObject.SetActive (true);
		}
		if (CurrentCount == 2) {
			for(int i=0;i<PlayerPricesTexts.Length;i++){
				PlayerPricesTexts [i].gameObject.SetActive (false);
			}
			PlayerPricesTexts[1].gameObject.SetActive(true);
			// Only the share path is offered for a locked character 2, with Select and Customize
			// hidden; CheckLock leaves BuyBtn here to Update, which hides it each frame.
			if(PlayerPrefs.GetInt("Player2Buyed") == 0){
				FShareToUnlock.gameObject.SetActive (true);
				SelectBtn.gameObject.SetActive (false);
				CustomizeBtn.gameObject.SetActive (false);
			}
			if(PlayerPrefs.GetInt("Player2Buyed") == 1){
				PlayerPricesTexts[1].text = "Available";
				FShareToUnlock.gameObject.SetActive (false);
				SelectBtn.gameObject.SetActive (true);
				CustomizeBtn.gameObject.SetActive (true);
			}
		}
		// Characters 3 to 9 share one pattern: locked shows Buy plus that character's video
		// button, owned shows Select and Customize with the label set to "Available".
		if (CurrentCount == 3) {
			Debug.Log ("Checkkkk");
			for(int i=0;i<PlayerPricesTexts.Length;i++){
				PlayerPricesTexts [i].gameObject.SetActive (false);
			}
			PlayerPricesTexts[2].gameObject.SetActive(true);
			if(PlayerPrefs.GetInt("Player3Buyed") == 0){
				MakeVideoBTnsFalse ();
				VideoBtnForChar3.gameObject.SetActive (true);
				BuyBtn.gameObject.SetActive (true);
				SelectBtn.gameObject.SetActive (false);
				CustomizeBtn.gameObject.SetActive (false);
			}
			if(PlayerPrefs.GetInt("Player3Buyed") == 1){
				MakeVideoBTnsFalse ();
				PlayerPricesTexts[2].text = "Available";
				BuyBtn.gameObject.SetActive (false);
				SelectBtn.gameObject.SetActive (true);
				CustomizeBtn.gameObject.SetActive (true);
			}
		}

		if (CurrentCount == 4) {
			for(int i=0;i<PlayerPricesTexts.Length;i++){
				PlayerPricesTexts [i].gameObject.SetActive (false);
			}
			PlayerPricesTexts[3].gameObject.SetActive(true);
			if(PlayerPrefs.GetInt("Player4Buyed") == 0){
				MakeVideoBTnsFalse ();
				VideoBtnForChar4.gameObject.SetActive (true);
				BuyBtn.gameObject.SetActive (true);
				SelectBtn.gameObject.SetActive (false);
				CustomizeBtn.gameObject.SetActive (false);
			}
			if(PlayerPrefs.GetInt("Player4Buyed") == 1){
				MakeVideoBTnsFalse ();
				PlayerPricesTexts[3].text = "Available";
				BuyBtn.gameObject.SetActive (false);
				SelectBtn.gameObject.SetActive (true);
				CustomizeBtn.gameObject.SetActive (true);
			}
		}
		if (CurrentCount == 5) {
			for(int i=0;i<PlayerPricesTexts.Length;i++){
				PlayerPricesTexts [i].gameObject.SetActive (false);
			}
			PlayerPricesTexts[4].gameObject.SetActive(true);
			if(PlayerPrefs.GetInt("Player5Buyed") == 0){
				MakeVideoBTnsFalse ();
				VideoBtnForChar5.gameObject.SetActive (true);
				BuyBtn.gameObject.SetActive (true);
				SelectBtn.gameObject.SetActive (false);
				CustomizeBtn.gameObject.SetActive (false);
			}
			if(PlayerPrefs.GetInt("Player5Buyed") == 1){
				MakeVideoBTnsFalse ();
				PlayerPricesTexts[4].text = "Available";
				BuyBtn.gameObject.SetActive (false);
				SelectBtn.gameObject.SetActive (true);
				CustomizeBtn.gameObject.SetActive (true);
			}
		}
		if (CurrentCount == 6) {
			for(int i=0;i<PlayerPricesTexts.Length;i++){
				PlayerPricesTexts [i].gameObject.SetActive (false);
			}
			PlayerPricesTexts[5].gameObject.SetActive(true);
			if(PlayerPrefs.GetInt("Player6Buyed") == 0){
				MakeVideoBTnsFalse ();
				VideoBtnForChar6.gameObject.SetActive (true);
				BuyBtn.gameObject.SetActive (true);
				SelectBtn.gameObject.SetActive (false);
				CustomizeBtn.gameObject.SetActive (false);
			}
			if(PlayerPrefs.GetInt("Player6Buyed") == 1){
				MakeVideoBTnsFalse ();
				PlayerPricesTexts[5].text = "Available";
				BuyBtn.gameObject.SetActive (false);
				SelectBtn.gameObject.SetActive (true);
				CustomizeBtn.gameObject.SetActive (true);
			}
		}
		if (CurrentCount == 7) {
			for(int i=0;i<PlayerPricesTexts.Length;i++){
				PlayerPricesTexts [i].gameObject.SetActive (false);
			}
			PlayerPricesTexts[6].gameObject.SetActive(true);
			if(PlayerPrefs.GetInt("Player7Buyed") == 0){
				MakeVideoBTnsFalse ();
				VideoBtnForChar7.gameObject.SetActive (true);
				BuyBtn.gameObject.SetActive (true);
				SelectBtn.gameObject.SetActive (false);
				CustomizeBtn.gameObject.SetActive (false);
			}
			if(PlayerPrefs.GetInt("Player7Buyed") == 1){
				MakeVideoBTnsFalse ();
				PlayerPricesTexts[6].text = "Available";
				BuyBtn.gameObject.SetActive (false);
				SelectBtn.gameObject.SetActive (true);
				CustomizeBtn.gameObject.SetActive (true);
			}
		}
		if (CurrentCount == 8) {
			for(int i=0;i<PlayerPricesTexts.Length;i++){
				PlayerPricesTexts [i].gameObject.SetActive (false);
			}
			PlayerPricesTexts[7].gameObject.SetActive(true);
			if(PlayerPrefs.GetInt("Player8Buyed") == 0){
				MakeVideoBTnsFalse ();
				VideoBtnForChar8.gameObject.SetActive (true);
				BuyBtn.gameObject.SetActive (true);
				SelectBtn.gameObject.SetActive (false);
				CustomizeBtn.gameObject.SetActive (false);
			}
			if(PlayerPrefs.GetInt("Player8Buyed") == 1){
				MakeVideoBTnsFalse ();
				PlayerPricesTexts[7].text = "Available";
				BuyBtn.gameObject.SetActive (false);
				SelectBtn.gameObject.SetActive (true);
				CustomizeBtn.gameObject.SetActive (true);
			}
		}
		if (CurrentCount == 9) {
			for(int i=0;i<PlayerPricesTexts.Length;i++){
				PlayerPricesTexts [i].gameObject.SetActive (false);
			}
			PlayerPricesTexts[8].gameObject.SetActive(true);
			if(PlayerPrefs.GetInt("Player9Buyed") == 0){
				MakeVideoBTnsFalse ();
				VideoBtnForChar9.gameObject.SetActive (true);
				BuyBtn.gameObject.SetActive (true);
				SelectBtn.gameObject.SetActive (false);
				CustomizeBtn.gameObject.SetActive (false);
			}
			if(PlayerPrefs.GetInt("Player9Buyed") == 1){
				MakeVideoBTnsFalse ();
				PlayerPricesTexts[8].text = "Available";
				BuyBtn.gameObject.SetActive (false);
				SelectBtn.gameObject.SetActive (true);
				CustomizeBtn.gameObject.SetActive (true);
			}
		}

	}

	/// <summary>
	/// Runs from Update each frame. Lerp with t = deltaTime * speedToMove moves a fixed share of
	/// the remaining gap, giving an ease-out. For example, speedToMove 6 at 60 fps gives t = 0.1,
	/// so a 10-unit gap shrinks to 9 and then 8.1. If t reaches 1, Lerp clamps it and snaps to the
	/// marker.
	/// </summary>
	void MoveCamera(){

		if (CurrentCount == 1) {
			transform.position = Vector3.Lerp(transform.position, Char1MovePos.transform.position, Time.deltaTime * speedToMove);
			// RotateTowards never overshoots the target. With RotateSpeed 90 at 60 fps it turns at
			// most 1.5 degrees per frame.
			transform.rotation = Quaternion.RotateTowards(transform.rotation, Char1MovePos.transform.rotation, Time.deltaTime * RotateSpeed);
		}
		if (CurrentCount == 2) {
			transform.position = Vector3.Lerp(transform.position, Char2MovePos.transform.position, Time.deltaTime * speedToMove);
			transform.rotation = Quaternion.RotateTowards(transform.rotation, Char2MovePos.transform.rotation, Time.deltaTime * RotateSpeed);
		}

		if (CurrentCount == 3) {
			transform.position = Vector3.Lerp(transform.position, Char3MovePos.transform.position, Time.deltaTime * speedToMove);
			transform.rotation = Quaternion.RotateTowards(transform.rotation, Char3MovePos.transform.rotation, Time.deltaTime * RotateSpeed);
		}

		if (CurrentCount == 4) {
			transform.position = Vector3.Lerp(transform.position, Char4MovePos.transform.position, Time.deltaTime * speedToMove);
			transform.rotation = Quaternion.RotateTowards(transform.rotation, Char4MovePos.transform.rotation, Time.deltaTime * RotateSpeed);
		}

		if (CurrentCount == 5) {
			transform.position = Vector3.Lerp(transform.position, Char5MovePos.transform.position, Time.deltaTime * speedToMove);
			transform.rotation = Quaternion.RotateTowards(transform.rotation, Char5MovePos.transform.rotation, Time.deltaTime * RotateSpeed);
		}

		if (CurrentCount == 6) {
			transform.position = Vector3.Lerp(transform.position, Char6MovePos.transform.position, Time.deltaTime * speedToMove);
			transform.rotation = Quaternion.RotateTowards(transform.rotation, Char6MovePos.transform.rotation, Time.deltaTime * RotateSpeed);
		}
		if (CurrentCount == 7) {
			transform.position = Vector3.Lerp(transform.position, Char7MovePos.transform.position, Time.deltaTime * speedToMove);
			transform.rotation = Quaternion.RotateTowards(transform.rotation, Char7MovePos.transform.rotation, Time.deltaTime * RotateSpeed);
		}

		if (CurrentCount == 8) {
			transform.position = Vector3.Lerp(transform.position, Char8MovePos.transform.position, Time.deltaTime * speedToMove);
			transform.rotation = Quaternion.RotateTowards(transform.rotation, Char8MovePos.transform.rotation, Time.deltaTime * RotateSpeed);
		}

		if (CurrentCount == 9) {
			transform.position = Vector3.Lerp(transform.position, Char9MovePos.transform.position, Time.deltaTime * speedToMove);
			transform.rotation = Quaternion.RotateTowards(transform.rotation, Char9MovePos.transform.rotation, Time.deltaTime * RotateSpeed);
		}
	
	}

	/// <summary>
	/// Receives a string from UI buttons, and each branch compares that exact text, so a string
	/// that matches none of them does nothing. Every branch that loads a scene does so last, after
	/// its PlayerPrefs writes.
	/// </summary>
	public void ButtonActions(string Button){

		if (Button == "Next") {
			SoundController.Static.CharSelCam ();
			// Wraps forward: from 9 the value is set to 0, so the increment lands on 1.
			if (CurrentCount == 9) {
				CurrentCount = 0;
			}
			CurrentCount++;
			CheckLock ();
		}
		if (Button == "Prev") {
			SoundController.Static.CharSelCam ();
			// Wraps backward: from 1 the value is set to 10, so the decrement lands on 9.
			if (CurrentCount == 1) {
				CurrentCount = 10;
			}
			CurrentCount--;
			CheckLock ();
		}
		if (Button == "BackBtn") {
			SoundController.Static.PlayClickSound ();
			Application.LoadLevel ("Menu");
		}

		// Saves the shown character as the chosen one before leaving. Select and Customize are
		// only visible for owned characters, but this branch does not check ownership itself.
		if (Button == "Select") {
			SoundController.Static.PlayClickSound ();
			PlayerPrefs.SetInt ("SelectedChar", CurrentCount);
			Application.LoadLevel ("LevelSelectionNew");
		}
		if (Button == "Customize") {
			SoundController.Static.PlayClickSound ();
			PlayerPrefs.SetInt ("SelectedChar", CurrentCount);
			Application.LoadLevel ("CharSetUp");
		}

		// WentToStoreValue is set to 1 before loading Store, the same as when a purchase fails for
		// lack of coins.
		if (Button == "MoreCoins") {
			PlayerPrefs.SetInt ("WentToStoreValue", 1);
			SoundController.Static.PlayClickSound ();
			Application.LoadLevel ("Store");
		}

		if (Button == "FbShare") {
			Debug.Log ("Share to Unlock");
		}

		// Prices are 35000, 55000, 75000, 100000, 125000, 150000 and 200000 for characters 3 to 9.
		// For characters 1 and 2, or one already owned, only the click sound plays.
		if (Button == "Buy") {
			Debug.Log ("Buyyyy");

			SoundController.Static.PlayClickSound ();

			if (CurrentCount == 3) {

				if (PlayerPrefs.GetInt ("Player3Buyed") == 0) {
					// Example: with TotalScore 40000, buying character 3 leaves 5000, sets
					// Player3Buyed to 1 and shows StarsObj. With 30000 the purchase is refused and
					// the Store scene loads. The check uses >=, so exactly 35000 is enough and
					// leaves 0.
					if (PlayerPrefs.GetInt ("TotalScore") >= 35000) {
						PlayerPrefs.SetInt ("TotalScore", PlayerPrefs.GetInt ("TotalScore") - 35000);
						PlayerPrefs.SetInt ("Player3Buyed", 1);
						StarsObj.gameObject.SetActive (true);
						// Invoke finds CheckLock by its name string after a 1.5-second delay, so
						// the buttons switch to the owned state once that delay has passed.
						// Renaming CheckLock would stop this call from finding it, without a
						// compile error.
						Invoke ("CheckLock", 1.5f);
					} else {
						PlayerPrefs.SetInt ("WentToStoreValue", 1);
						Debug.Log ("LoadStore");
						Application.LoadLevel ("Store");
					}
				}
			}

			// Same flow as character 3, with a price of 55000.
			if (CurrentCount == 4) {

				if (PlayerPrefs.GetInt ("Player4Buyed") == 0) {
					if (PlayerPrefs.GetInt ("TotalScore") >= 55000) {
						PlayerPrefs.SetInt ("TotalScore", PlayerPrefs.GetInt ("TotalScore") - 55000);
						PlayerPrefs.SetInt ("Player4Buyed", 1);
						StarsObj.gameObject.SetActive (true);
						Invoke ("CheckLock", 1.5f);
					}else{
						PlayerPrefs.SetInt ("WentToStoreValue", 1);
						Debug.Log ("LoadStore");
						Application.LoadLevel ("Store");
					}
				}
			}

			if (CurrentCount == 5) {

				if (PlayerPrefs.GetInt ("Player5Buyed") == 0) {
					if (PlayerPrefs.GetInt ("TotalScore") >= 75000) {
						PlayerPrefs.SetInt ("TotalScore", PlayerPrefs.GetInt ("TotalScore") - 75000);
						PlayerPrefs.SetInt ("Player5Buyed", 1);
						StarsObj.gameObject.SetActive (true);
						Invoke ("CheckLock", 1.5f);
					}else{
						PlayerPrefs.SetInt ("WentToStoreValue", 1);
						Debug.Log ("LoadStore");
						Application.LoadLevel ("Store");
					}
				}
			}
			if (CurrentCount == 6) {

				if (PlayerPrefs.GetInt ("Player6Buyed") == 0) {
					if (PlayerPrefs.GetInt ("TotalScore") >= 100000) {
						PlayerPrefs.SetInt ("TotalScore", PlayerPrefs.GetInt ("TotalScore") - 100000);
						PlayerPrefs.SetInt ("Player6Buyed", 1);
						StarsObj.gameObject.SetActive (true);
						Invoke ("CheckLock", 1.5f);
					}else{
						PlayerPrefs.SetInt ("WentToStoreValue", 1);
						Debug.Log ("LoadStore");
						Application.LoadLevel ("Store");
					}
				}
			}
			if (CurrentCount == 7) {

				if (PlayerPrefs.GetInt ("Player7Buyed") == 0) {
					if (PlayerPrefs.GetInt ("TotalScore") >= 125000) {
						PlayerPrefs.SetInt ("TotalScore", PlayerPrefs.GetInt ("TotalScore") - 125000);
						PlayerPrefs.SetInt ("Player7Buyed", 1);
						StarsObj.gameObject.SetActive (true);
						Invoke ("CheckLock", 1.5f);
					}else{
						PlayerPrefs.SetInt ("WentToStoreValue", 1);
						Debug.Log ("LoadStore");
						Application.LoadLevel ("Store");
					}
				}
			}
			if (CurrentCount == 8) {

				if (PlayerPrefs.GetInt ("Player8Buyed") == 0) {
					if (PlayerPrefs.GetInt ("TotalScore") >= 150000) {
						PlayerPrefs.SetInt ("TotalScore", PlayerPrefs.GetInt ("TotalScore") - 150000);
						PlayerPrefs.SetInt ("Player8Buyed", 1);
						StarsObj.gameObject.SetActive (true);
						Invoke ("CheckLock", 1.5f);
					}else{
						PlayerPrefs.SetInt ("WentToStoreValue", 1);
						Debug.Log ("LoadStore");
						Application.LoadLevel ("Store");
					}
				}
			}
			if (CurrentCount == 9) {

				if (PlayerPrefs.GetInt ("Player9Buyed") == 0) {
					// The highest price, 200000; the flow matches the other characters.
					if (PlayerPrefs.GetInt ("TotalScore") >= 200000) {
						PlayerPrefs.SetInt ("TotalScore", PlayerPrefs.GetInt ("TotalScore") - 200000);
						PlayerPrefs.SetInt ("Player9Buyed", 1);
						StarsObj.gameObject.SetActive (true);
						Invoke ("CheckLock", 1.5f);
					}else{
						PlayerPrefs.SetInt ("WentToStoreValue", 1);
						Debug.Log ("LoadStore");
						Application.LoadLevel ("Store");
					}
				}
			}

		}

		if (Button == "UnlockAllChars") {
			SoundController.Static.PlayClickSound ();
			Debug.Log ("UnlockAllChars");

		}

	}
}
