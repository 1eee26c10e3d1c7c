/*
 * Handles the main menu. It starts background audio and reports the menu page to AdsManager, then
 * routes each button string to a click sound plus a scene load, a store purchase or an ads call.
 */
using UnityEngine;
using UnityEngine.SceneManagement;



public class NewMenu : MonoBehaviour {

	public GameObject PlayBtn, AchBtn, LdbBtn, SettingsBtn, Storebtn, MGBtn;
	public GameObject Part1,Part2;

	void Start () {
		SoundController.Static.PlayBg();
		AdsManager.Instance.SetStatus(ReachedPage.Menu, 0);
	}

	void Update () {
	}

	public void ButtonActions (string ClickedBtn)
	{
		if (ClickedBtn == "Play") {
			SoundController.Static.PlayClickSound ();
			// Play loads "CharSel" after 0.5 s through Invoke by method name, whereas Settings and
			// Store load at once.
			Invoke ("PlayBtnAction", 0.5f);
		}

		if (ClickedBtn == "Ach") {
			SoundController.Static.PlayClickSound ();
		}
		if (ClickedBtn == "Ldb") {
			SoundController.Static.PlayClickSound ();
		}
		if (ClickedBtn == "MoreGames") {
			SoundController.Static.PlayClickSound ();
			AdsManager.Instance.ShowMoreGames ();
		}

		if (ClickedBtn == "Settings") {
			SoundController.Static.PlayClickSound ();
			Application.LoadLevel ("Settings");
		}

		if (ClickedBtn == "Store") {
			SoundController.Static.PlayClickSound ();
			Application.LoadLevel ("Store");
		}

		if (ClickedBtn == "NoAds") {
			SoundController.Static.PlayClickSound ();
			// Product IDs are shared across screens; ID 1 is also sent by UnlockAllLevels below
			// and by the level screen's "UAL" button.
			Purchaser.Instance.BuyProductID (0);
		}
	}

	void PlayBtnAction ()
	{
		Application.LoadLevel ("CharSel");	

	}

	void SettingsBtnAction ()
	{
		Application.LoadLevel ("Settings");	
	
	}

	void StoreBtnAction ()
	{
		Application.LoadLevel ("Store");

	}



	public void MoreGames1Clicked ()
	{		
		Debug.Log ("MoreGames1Clicked");
		AdsManager.Instance.ShowMoreGames ();
	}

	public void MoreGames2Clicked ()
	{	
		Debug.Log ("MoreGames2Clicked");
	}

	/// <summary>
	/// Part1 and Part2 are panels shown one at a time; this method and PrevBtnClicked swap them.
	/// </summary>
	public void NextBtnClicked ()
	{
		Part1.SetActive (false);
		Part2.SetActive (true);
	}


	public void PrevBtnClicked ()
	{
		Part1.SetActive (true);
		Part2.SetActive (false);
	}



	public void RateUs ()
	{
		Debug.Log ("Rate US");
		AdsManager.Instance.RateGame ();
	}

	public void UnlockAllLevels ()
	{
		Debug.Log ("UAL");
		Purchaser.Instance.BuyProductID (1);
	}

	public void UnlockEverything ()
	{
		Debug.Log ("UE");
		Purchaser.Instance.BuyProductID (3);
	}

}
