/*
 * Runs when a level ends. It schedules the level-complete ad state, awards score, may unlock the
 * next level and shows the new total. Its buttons leave for CharSel or MenuNew after 0.5 seconds,
 * share a text message through an Android send intent, request rewarded videos or start a
 * purchase.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;

public class LevelcompleteNew : MonoBehaviour {
	
	public Text LevelScore;

	public Text TotalScore;

	static string subject = "Train Driving 3D: Fighting";
	static string body = "https://play.google.com/store/apps/details?id=com.galnovio.traindriving.fightinggames";
	
	public GameObject HomeBtn;

	public GameObject NextBtn;

	public GameObject ShareBtn;

	void Start ()
	{
		AdsManager.Instance.SetStatusWithDelay(ReachedPage.LevelComplete, AdsManager.Instance.levelCompleteAdDelay);

		// Capped first, so the comparison below sees at most 25.
		if (PlayerPrefs.GetInt ("UnLockedLevels") >= 25) {
			PlayerPrefs.SetInt ("UnLockedLevels",25);
		}
		
		// Finishing the newest unlocked level unlocks the next one and pays 4000; replaying an
		// earlier level pays 1500. For example, ClickedLevel 7 with UnLockedLevels 7 gives 8
		// unlocked and +4000, while ClickedLevel 3 gives +1500 and no unlock.
		if(PlayerPrefs.GetInt("ClickedLevel") == PlayerPrefs.GetInt("UnLockedLevels")){
					
					PlayerPrefs.SetInt("UnLockedLevels",PlayerPrefs.GetInt("UnLockedLevels")+1);
					
					
					PlayerPrefs.SetInt ("TotalScore",PlayerPrefs.GetInt ("TotalScore") +4000);
					
					LevelScore.text = "4000";
					
				}
				
				else{
					
				
					PlayerPrefs.SetInt ("TotalScore",PlayerPrefs.GetInt ("TotalScore") +1500);
					
					LevelScore.text = "1500";
					
				}
		if (PlayerPrefs.GetInt ("UnLockedLevels") >= 15) {
			PlayerPrefs.SetInt ("UnLockedLevels",15);
		}
		
		TotalScore.text = PlayerPrefs.GetInt ("TotalScore").ToString();

		SoundController.Static.LevelComplete();
}
	
	
	void Update () {



	
	}

	void nextBtnAction()
	{
		Application.LoadLevel("CharSel");
	}

	void HomeBtnAction()

	{
		Application.LoadLevel("MenuNew");
	}
	/// <summary>
	/// Next and Home delay the scene change by 0.5 seconds while the click sound starts.
	/// </summary>
	public void ButtonActions(string ClickedBtn){
		
				if(ClickedBtn == "Next")
				{
			Invoke("nextBtnAction",0.5f);
			SoundController.Static.PlayClickSound();
				}
				
				if (ClickedBtn == "Share"){
					// Builds a plain-text ACTION_SEND intent carrying subject and body as extras,
					// then starts it from Unity's current activity so Android lets the user pick a
					// receiving app; this path needs an Android build.
					AndroidJavaClass intentClass = new AndroidJavaClass ("android.content.Intent");
					AndroidJavaObject intentObject = new AndroidJavaObject ("android.content.Intent");
					intentObject.Call<AndroidJavaObject>("setAction", intentClass.GetStatic<string>("ACTION_SEND"));
					intentObject.Call<AndroidJavaObject>("setType", "text/plain");
					intentObject.Call<AndroidJavaObject>("putExtra", intentClass.GetStatic<string>("EXTRA_SUBJECT"), subject);
					intentObject.Call<AndroidJavaObject>("putExtra", intentClass.GetStatic<string>("EXTRA_TEXT"), body);
					AndroidJavaClass unity = new AndroidJavaClass ("com.unity3d.player.UnityPlayer");
					AndroidJavaObject currentActivity = unity.GetStatic<AndroidJavaObject>("currentActivity");
					currentActivity.Call ("startActivity", intentObject);
				}
				
				// Same intent as Share, except that setPackage limits delivery to the app with
				// that package name.
				if (ClickedBtn == "FBShare"){
					AndroidJavaClass intentClass = new AndroidJavaClass ("android.content.Intent");
					AndroidJavaObject intentObject = new AndroidJavaObject ("android.content.Intent");
					intentObject.Call<AndroidJavaObject>("setAction", intentClass.GetStatic<string>("ACTION_SEND"));
					intentObject.Call<AndroidJavaObject>("setType", "text/plain");
					intentObject.Call<AndroidJavaObject>("setPackage", "com.facebook.katana");
					intentObject.Call<AndroidJavaObject>("putExtra", intentClass.GetStatic<string>("EXTRA_SUBJECT"), subject);
					intentObject.Call<AndroidJavaObject>("putExtra", intentClass.GetStatic<string>("EXTRA_TEXT"), body);
					AndroidJavaClass unity = new AndroidJavaClass ("com.unity3d.player.UnityPlayer");
					AndroidJavaObject currentActivity = unity.GetStatic<AndroidJavaObject>("currentActivity");
					currentActivity.Call ("startActivity", intentObject);
				}
				
				// Both video buttons go through AdsManager and differ only in the RewardType they
				// pass.
				if(ClickedBtn == "2X")
				{
					AdsManager.Instance.ShowRewardedVideo(RewardType.DoubleReward);
				}
				
				// Buys product index 3 through Purchaser.
				if(ClickedBtn == "UAE")
				{
					Purchaser.Instance.BuyProductID(3);
				}
				
				if(ClickedBtn == "WatchVideo")
				{

					AdsManager.Instance.ShowRewardedVideo(RewardType.Coins);


				}
		
		if(ClickedBtn=="Home")
		{
			Invoke("HomeBtnAction",0.5f);
			SoundController.Static.PlayClickSound();

		}
		
		
	}
}
