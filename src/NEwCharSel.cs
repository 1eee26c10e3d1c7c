/*
 * Drives a five-slot character picker: a carousel object turns in 72-degree steps to face the
 * chosen slot. Each frame, saved ownership flags decide whether the Select or the Purchase button
 * shows and what the status label reads. All persistent state lives in PlayerPrefs: the coin
 * balance under "TotalScore", ownership under "Player1Buyed" to "Player5Buyed" and the final pick
 * under "SelectedChar". UI buttons call ButtonActions with a string. Next and Prev only move
 * CountForCharsel, and Update then animates the carousel and refreshes the buttons from it.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class NEwCharSel : MonoBehaviour
{

	public GameObject RotaingObj;
	/// <summary>
	/// Current slot, 1 to 5; ButtonActions keeps it in that range and every other method reads it.
	/// </summary>
	public int CountForCharsel;

	public GameObject Player1Obj, Player2Obj, Player3Obj, Player4Obj, Player5Obj;
	public Text TotalCoins;

	public GameObject NextBtn, PrevBtn, SelectBtn, Backbtn, PurchaseBtn;
	public Text PlayerAvaiText;


	void Awake ()
	{

	}

	// Use this for initialization
	void Start ()
	{
		// The picker always opens on slot 1, not on the previously saved "SelectedChar".
		CountForCharsel = 1;
		RotateChar ();


		// Defaults are written only when a key is missing, so existing progress is kept; slot 1
		// starts owned and slots 2 to 5 start locked.
		if (!PlayerPrefs.HasKey ("TotalScore")) {
			PlayerPrefs.SetInt ("TotalScore", 0);
		}

		if (!PlayerPrefs.HasKey ("Player1Buyed")) {
			PlayerPrefs.SetInt ("Player1Buyed", 1);
		}
		if (!PlayerPrefs.HasKey ("Player2Buyed")) {
			PlayerPrefs.SetInt ("Player2Buyed", 0);
		}

		if (!PlayerPrefs.HasKey ("Player3Buyed")) {
			PlayerPrefs.SetInt ("Player3Buyed", 0);
		}
		if (!PlayerPrefs.HasKey ("Player4Buyed")) {
			PlayerPrefs.SetInt ("Player4Buyed", 0);
		}
		if (!PlayerPrefs.HasKey ("Player5Buyed")) {
			PlayerPrefs.SetInt ("Player5Buyed", 0);
		}


		// PlayerPrefs.GetInt returns 0 for a missing key, so music stays off until "MusicBool" has
		// been stored as 1.
		if (PlayerPrefs.GetInt ("MusicBool") == 1) {
			SoundController.Static.gameObject.GetComponent<AudioSource> ().Play ();
		}
	
	}
	
	// Update is called once per frame
	void Update ()
	{
		// The label is refreshed every frame, so coin changes from purchases or rewards show
		// without an explicit callback.
		TotalCoins.text = PlayerPrefs.GetInt ("TotalScore").ToString ();
		// This is called every frame because RotateTowards moves only a limited angle per call;
		// the carousel keeps turning on later frames until it reaches the target.
		RotateChar ();

		// Slot 1 has no price branch and only ever shows the Available state.
		if (CountForCharsel == 1 && PlayerPrefs.GetInt ("Player1Buyed") == 1) {
			SelectBtn.gameObject.SetActive (true);
			PurchaseBtn.gameObject.SetActive (false);
			PlayerAvaiText.text = "Available";
		}

		if (CountForCharsel == 2) {
			if (PlayerPrefs.GetInt ("Player2Buyed") == 1) {	
				SelectBtn.gameObject.SetActive (true);
				PurchaseBtn.gameObject.SetActive (false);
				PlayerAvaiText.text = "Available";
			}
			if (PlayerPrefs.GetInt ("Player2Buyed") == 0) {					
				SelectBtn.gameObject.SetActive (false);
				PurchaseBtn.gameObject.SetActive (true);
				// Display prices are plain strings and must be kept in step with the amounts
				// checked and deducted in the "Purchase" branch of ButtonActions.
				PlayerAvaiText.text = "25,000";
			}
		}

		if (CountForCharsel == 3) {
			if (PlayerPrefs.GetInt ("Player3Buyed") == 1) {			
				SelectBtn.gameObject.SetActive (true);
				PurchaseBtn.gameObject.SetActive (false);
				PlayerAvaiText.text = "Available";
			}	
			if (PlayerPrefs.GetInt ("Player3Buyed") == 0) {
				SelectBtn.gameObject.SetActive (false);
				PurchaseBtn.gameObject.SetActive (true);
				PlayerAvaiText.text = "45,000";
			}
		}
		if (CountForCharsel == 4) {
			if (PlayerPrefs.GetInt ("Player4Buyed") == 1) {
				SelectBtn.gameObject.SetActive (true);
				PurchaseBtn.gameObject.SetActive (false);
				PlayerAvaiText.text = "Available";
			}
			if (PlayerPrefs.GetInt ("Player4Buyed") == 0) {
				SelectBtn.gameObject.SetActive (false);
				PurchaseBtn.gameObject.SetActive (true);
				PlayerAvaiText.text = "80,000";
			}
		}
		if (CountForCharsel == 5) {
			if (PlayerPrefs.GetInt ("Player5Buyed") == 1) {				
				SelectBtn.gameObject.SetActive (true);
				PurchaseBtn.gameObject.SetActive (false);
				PlayerAvaiText.text = "Available";
			}
			if (PlayerPrefs.GetInt ("Player5Buyed") == 0) {
				SelectBtn.gameObject.SetActive (false);
				PurchaseBtn.gameObject.SetActive (true);
				PlayerAvaiText.text = "1,25,000";
			}
		}
	}

	/// <summary>
	/// Shows Prev only above slot 1 and Next only below slot 5, then turns RotaingObj toward the
	/// slot's yaw of (slot − 1) × 72 degrees, so the five slots span the full circle. The step is
	/// Time.deltaTime × 100, which is 100 degrees per second. One Next press (72 degrees) therefore
	/// takes about 0.72 s, about 43 frames at 60 fps.
	/// </summary>
	private void RotateChar ()
	{
		if (CountForCharsel == 1) {
			NextBtn.gameObject.SetActive (true);
			PrevBtn.gameObject.SetActive (false);
		}
		if (CountForCharsel > 1) {
			PrevBtn.gameObject.SetActive (true);
		}
		if (CountForCharsel == 5) {
			NextBtn.gameObject.SetActive (false);
			PrevBtn.gameObject.SetActive (true);
		}

		if (CountForCharsel < 5) {
			NextBtn.gameObject.SetActive (true);
		}




		if (CountForCharsel == 1) {
			Quaternion Char_Anim_Rota = Quaternion.Euler (0, 0, 0);
			RotaingObj.transform.rotation = Quaternion.RotateTowards (RotaingObj.transform.rotation, Char_Anim_Rota, Time.deltaTime * 100.0f);

		}

		if (CountForCharsel == 2) {
			Quaternion Char_Anim_Rota = Quaternion.Euler (0, 72, 0);
			RotaingObj.transform.rotation = Quaternion.RotateTowards (RotaingObj.transform.rotation, Char_Anim_Rota, Time.deltaTime * 100.0f);
		}

		if (CountForCharsel == 3) {
			Quaternion Char_Anim_Rota = Quaternion.Euler (0, 144, 0);
			RotaingObj.transform.rotation = Quaternion.RotateTowards (RotaingObj.transform.rotation, Char_Anim_Rota, Time.deltaTime * 100.0f);
		}

		if (CountForCharsel == 4) {
			Quaternion Char_Anim_Rota = Quaternion.Euler (0, 216, 0);
			RotaingObj.transform.rotation = Quaternion.RotateTowards (RotaingObj.transform.rotation, Char_Anim_Rota, Time.deltaTime * 100.0f);
		}

		if (CountForCharsel == 5) {
			Quaternion Char_Anim_Rota = Quaternion.Euler (0, 288, 0);
			RotaingObj.transform.rotation = Quaternion.RotateTowards (RotaingObj.transform.rotation, Char_Anim_Rota, Time.deltaTime * 100.0f);
		}


	}

	void BackBtnAction ()
	{
		Application.LoadLevel ("MenuNew");
	}

	void SelectBtnAction ()
	{
		Application.LoadLevel ("LevelSelection");
	
	}

	/// <summary>
	/// Dispatches on the string passed by the UI button; strings must match exactly, and an unknown
	/// string does nothing.
	/// </summary>
	public void ButtonActions (string ClickedBtn)
	{
		if (ClickedBtn == "Next") {
			if (CountForCharsel < 5) {
				CountForCharsel = CountForCharsel + 1;
			}
		}

		if (ClickedBtn == "Prev") {
			if (CountForCharsel > 1) {
				CountForCharsel = CountForCharsel - 1;
			}
		}

		if (ClickedBtn == "Free500") {
			AdsManager.Instance.ShowRewardedVideo (RewardType.Coins);
			SoundController.Static.CharAppear ();
		}
		if (ClickedBtn == "UAC") {
			Purchaser.Instance.BuyProductID (2);
			SoundController.Static.CharAppear ();
		}

		if (ClickedBtn == "Back") {
			// Invoke looks the method up by name after 0.5 s, so the click sound starts before the
			// scene changes; renaming BackBtnAction or SelectBtnAction silently breaks these
			// calls.
			Invoke ("BackBtnAction", 0.5f);
			SoundController.Static.PlayClickSound ();
		}

		if (ClickedBtn == "Select") {
			Invoke ("SelectBtnAction", 0.5f);
			// The chosen slot number is stored at once, before the delayed scene load runs.
			PlayerPrefs.SetInt ("SelectedChar", CountForCharsel);
			SoundController.Static.PlayClickSound ();
		}

		if (ClickedBtn == "Purchase") {
			
			Debug.Log ("Buyy");
		

			// A purchase needs three things: the current slot, that slot not yet owned, and enough
			// coins. When coins are short, neither key changes. Example: with 30000 coins on slot
			// 2, "Player2Buyed" becomes 1 and "TotalScore" drops to 5000, and the next Update
			// swaps Purchase for Select.
			if (CountForCharsel == 2 && PlayerPrefs.GetInt ("Player2Buyed") == 0 && PlayerPrefs.GetInt ("TotalScore") >= 25000) {
				PlayerPrefs.SetInt ("Player2Buyed", 1);
				PlayerPrefs.SetInt ("TotalScore", PlayerPrefs.GetInt ("TotalScore") - 25000);
			}
			if (CountForCharsel == 3 && PlayerPrefs.GetInt ("Player3Buyed") == 0 && PlayerPrefs.GetInt ("TotalScore") >= 45000) {
				PlayerPrefs.SetInt ("Player3Buyed", 1);
				PlayerPrefs.SetInt ("TotalScore", PlayerPrefs.GetInt ("TotalScore") - 45000);
			}
			if (CountForCharsel == 4 && PlayerPrefs.GetInt ("Player4Buyed") == 0 && PlayerPrefs.GetInt ("TotalScore") >= 80000) {
				PlayerPrefs.SetInt ("Player4Buyed", 1);
				PlayerPrefs.SetInt ("TotalScore", PlayerPrefs.GetInt ("TotalScore") - 80000);
			}
			if (CountForCharsel == 5 && PlayerPrefs.GetInt ("Player5Buyed") == 0 && PlayerPrefs.GetInt ("TotalScore") >= 125000) {
				PlayerPrefs.SetInt ("Player5Buyed", 1);
				PlayerPrefs.SetInt ("TotalScore", PlayerPrefs.GetInt ("TotalScore") - 125000);
			}
			SoundController.Static.PlayClickSound ();
		}


	}
}
