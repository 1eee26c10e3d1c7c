/*
 * Handles the newer level-fail screen. Start adds a flat 100 to TotalScore, shows the new total
 * and asks AdsManager to report the LevelFail page after its configured delay. ButtonActions
 * dispatches purchases, rewarded video, more games and scene changes by button name.
 */
using UnityEngine;
using UnityEngine.UI;

public class LevelFailNew: MonoBehaviour {

	public Text LevelScore;
	public Text TotalScore;
	public GameObject HomeBtn;
	public GameObject NextBtn;
	public GameObject ShareBtn;

	void Start () {

		LevelScore.text = "100";

		PlayerPrefs.SetInt ("TotalScore", PlayerPrefs.GetInt ("TotalScore") + 100);

		TotalScore.text = PlayerPrefs.GetInt ("TotalScore").ToString ();


		AdsManager.Instance.SetStatusWithDelay(ReachedPage.LevelFail ,AdsManager.Instance.levelCompleteAdDelay ,0);

	}

	void Update () {
		
	}

	void RetryBtnAction(){
				Application.LoadLevel ("CharSel");
	}
	
	void HomeBtnAction(){
		Application.LoadLevel ("MenuNew");
	}

	public void ButtonActions(string ClickedBtn){

		
		if (ClickedBtn == "Retry") {
			// The 0.5-second delay lets the click sound start before the scene is replaced; Home
			// uses the same pattern.
			Invoke("RetryBtnAction",0.5f);
			SoundController.Static.PlayClickSound ();
		}

		if (ClickedBtn == "UAE") {

			Purchaser.Instance.BuyProductID(3);
			
		}
		
		if (ClickedBtn == "UAL") {
			
			Purchaser.Instance.BuyProductID(1);
			
		}

		if (ClickedBtn == "WatchVideo") {
			
			AdsManager.Instance.ShowRewardedVideo(RewardType.Coins);
		}

		if (ClickedBtn == "MG") {
			AdsManager.Instance.ShowMoreGames();
		}
		
		if (ClickedBtn == "Home") {
			Invoke("HomeBtnAction",0.5f);
			SoundController.Static.PlayClickSound ();
		}
	}
}
