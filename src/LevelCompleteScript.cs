/*
 * Runs the level-complete screen. On load it records progress and pays out cash, then stages
 * stars, sounds, sliding buttons and a level-up badge on timers. Start compares ClickedLevel with
 * UnLockedLevels from PlayerPrefs. Finishing the furthest unlocked slot advances UnLockedLevels
 * and pays a tier amount chosen from the new count; replaying an earlier slot pays a flat 1500.
 * The award is added to TotalScore before TotalCash is filled, and ShowLevelUp later reads the
 * advanced count. Buttons route through LevelCompleteButtonAction, and Escape repeats the Next
 * routing.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class LevelCompleteScript : MonoBehaviour {

	public GameObject LevelComBg;
	public GameObject Star1;
	public GameObject Star2;
	public GameObject Star3;
	public GameObject NextBtn;
	public GameObject HomeBtn;
	public GameObject MoreGamesBtn;
	public GameObject ShareBtn;

	public GameObject particle1;
	public GameObject particle2;
	public GameObject particle3;

	public Text TotalCash;
	public Text LevelCash;
	public Text EnemiesText;
	public Text PropertyDamageText;
	public Text SwagText;
	public GameObject WellDoneObj;
	public GameObject LevelCompleteObj;

	/// <summary>
	/// Chosen once in Start. It selects which fixed split of the level cash is shown across the
	/// enemies, property damage and swag texts.
	/// </summary>
	public int RandomNum;

	public GameObject LevelUpObj;


	void Start () {

		RandomNum = Random.Range (0,3);
		Debug.Log (RandomNum);
		
		PlayerPrefs.SetInt ("CanShowPause",1);
		StartCoroutine ("PlayAnim");
		
		// The >0 test reads IsIntroDone before the ==0 block sets it. A completion with the flag
		// at 0 shows WellDoneObj and stores 1, so the next completion shows LevelCompleteObj.
		if (PlayerPrefs.GetInt ("IsIntroDone")>0 ) {
			WellDoneObj.gameObject.SetActive(false);
			LevelCompleteObj.gameObject.SetActive(true);
		}
		
		if (PlayerPrefs.GetInt ("IsIntroDone")==0 ) {
			PlayerPrefs.SetInt ("IsIntroDone", 1);
			
			LevelCompleteObj.gameObject.SetActive(false);
			WellDoneObj.gameObject.SetActive(true);
		}
		
		// Star sounds fire at 0.2, 0.5 and 0.8 seconds and PlayFinalLc at 1.22. They run beside
		// the PlayAnim coroutine, which reveals the stars at 0.2, 0.4 and 0.6.
		Invoke ("CallStar1",0.2f);
		
		
		Invoke ("CallStar2",0.5f);
		
		
		Invoke ("CallStar3",0.8f);
		
		Invoke ("CallFinalLC",1.22f);
		
		// Clamps the stored count to 25 before it is compared with ClickedLevel.
		if (PlayerPrefs.GetInt ("UnLockedLevels")>= 25) {
			PlayerPrefs.SetInt ("UnLockedLevels", 25);
		}
		
		// Progress advances only when the finished slot is the furthest unlocked one. Example:
		// UnLockedLevels 10 and ClickedLevel 10 gives 11, which falls in the 11 to 19 tier and
		// pays 14000. ClickedLevel 4 with the same count takes the else branch and pays 1500.
		if (PlayerPrefs.GetInt ("ClickedLevel") == PlayerPrefs.GetInt ("UnLockedLevels")) {
			PlayerPrefs.SetInt ("UnLockedLevels", PlayerPrefs.GetInt ("UnLockedLevels") + 1 );
			// Finishing slot 25 would give 26; this keeps the count at 25, so that case pays the
			// 21000 tier.
			if(PlayerPrefs.GetInt ("UnLockedLevels")>= 25){
				PlayerPrefs.SetInt ("UnLockedLevels", 25);
			}
			
			// The tier is chosen from the count after the increment: up to 10 pays 7000, 11 to 19
			// pays 14000, and 20 or more pays 21000. Each breakdown sums to its tier, e.g. 1500 +
			// 2500 + 3000 = 7000. Only the LevelCash amount is added to TotalScore.
			if (PlayerPrefs.GetInt ("UnLockedLevels") <= 10) {
				
				Debug.Log ("First");
				if(RandomNum==0){
					EnemiesText.text="2000";
					PropertyDamageText.text="3000";
					SwagText.text="2000";
				}
				
				if(RandomNum==1){
					EnemiesText.text="1500";
					PropertyDamageText.text="2500";
					SwagText.text="3000";
				}
				
				if(RandomNum==2){
					EnemiesText.text="4000";
					PropertyDamageText.text="1000";
					SwagText.text="2000";
				}
				if(RandomNum==3){
					EnemiesText.text="2000";
					PropertyDamageText.text="3000";
					SwagText.text="2000";
				}
				
				LevelCash.text = "7000";
				PlayerPrefs.SetInt ("TotalScore", PlayerPrefs.GetInt ("TotalScore") + 7000);
				
			}
			
			else if (PlayerPrefs.GetInt ("UnLockedLevels") > 10 && PlayerPrefs.GetInt ("UnLockedLevels") < 20) {
				
				Debug.Log ("second");
				
				if(RandomNum==0){
					EnemiesText.text="5000";
					PropertyDamageText.text="4000";
					SwagText.text="5000";
				}
				
				if(RandomNum==1){
					EnemiesText.text="4000";
					PropertyDamageText.text="4000";
					SwagText.text="6000";
					
				}
				
				if(RandomNum==2){
					EnemiesText.text="3000";
					PropertyDamageText.text="5000";
					SwagText.text="6000";
					
				}
				
				if(RandomNum==3){
					EnemiesText.text="3000";
					PropertyDamageText.text="5000";
					SwagText.text="6000";
					
				}
				
				LevelCash.text = "14000";
				PlayerPrefs.SetInt ("TotalScore", PlayerPrefs.GetInt ("TotalScore") + 14000);
				
			}
			
			else if (PlayerPrefs.GetInt ("UnLockedLevels") >= 20) {
				
				Debug.Log ("Third");
				
				if(RandomNum==0){
					EnemiesText.text="10000";
					PropertyDamageText.text="5000";
					SwagText.text="6000";
					
				}
				
				if(RandomNum==1){
					EnemiesText.text="8000";
					PropertyDamageText.text="7000";
					SwagText.text="6000";
					
				}
				
				if(RandomNum==2){
					EnemiesText.text="7000";
					PropertyDamageText.text="7000";
					SwagText.text="7000";
					
				}
				
				if(RandomNum==3){
					EnemiesText.text="7000";
					PropertyDamageText.text="7000";
					SwagText.text="7000";
					
				}
				
				LevelCash.text = "21000";
				PlayerPrefs.SetInt ("TotalScore", PlayerPrefs.GetInt ("TotalScore") + 21000);
				
			}
		} 
		
		else {
			
			// Replay reward: 400 + 600 + 500 matches the 1500 added to TotalScore, and
			// UnLockedLevels is left as it was.
			EnemiesText.text="400";
			PropertyDamageText.text="600";
			SwagText.text="500";
			
			LevelCash.text = "1500";
			
			PlayerPrefs.SetInt ("TotalScore", PlayerPrefs.GetInt ("TotalScore") + 1500);
		}
		
		NextBtn.gameObject.SetActive (true);
		
		// MoveFrom starts each button at y = -1000 and slides it to its placed position. Next
		// arrives after 1.5 seconds, the others after 1.8.
		iTween.MoveFrom(NextBtn.gameObject,iTween.Hash("y",-1000,"time",1.5));
		iTween.MoveFrom(HomeBtn.gameObject,iTween.Hash("y",-1000,"time",1.8));
		iTween.MoveFrom(MoreGamesBtn.gameObject,iTween.Hash("y",-1000,"time",1.8));
		iTween.MoveFrom(ShareBtn.gameObject,iTween.Hash("y",-1000,"time",1.8));
		
		// Read after the award above, so the total already includes this level's cash.
		TotalCash.text = PlayerPrefs.GetInt ("TotalScore").ToString ();
		
		Invoke ("CheckAch", 1f);
		Invoke ("ShowAd", 1.4f);
		
		// Runs after the count may have been advanced, so the badge reflects the new
		// UnLockedLevels value.
		Invoke("ShowLevelUp",1.6f);
	}
	
	void CallStar1(){
		SoundController.Static.PlayStar1 ();
	}
	
	void CallStar2(){
		SoundController.Static.PlayStar2 ();
	}
	
	void CallStar3(){
		SoundController.Static.PlayStar3 ();
	}
	
	void CallFinalLC(){
		SoundController.Static.PlayFinalLc ();
	}

	void CheckAch(){

	}

	void ShowAd(){

	}

	void ShowLevelUp(){
		// Shows LevelUpObj when the stored count is exactly 3, 6, 10, 13, 17, 20 or 24; any other
		// value leaves it hidden.
		if (PlayerPrefs.GetInt ("UnLockedLevels") == 3) {
			Debug.Log ("three");
			LevelUpObj.gameObject.SetActive (true);
		} 
		else if (PlayerPrefs.GetInt ("UnLockedLevels") == 6) {
			LevelUpObj.gameObject.SetActive (true);
		}
		else if (PlayerPrefs.GetInt ("UnLockedLevels") == 10) {
			LevelUpObj.gameObject.SetActive (true);
		}
		else if (PlayerPrefs.GetInt ("UnLockedLevels") == 13) {
			LevelUpObj.gameObject.SetActive (true);
		}
		else if (PlayerPrefs.GetInt ("UnLockedLevels") == 17) {
			LevelUpObj.gameObject.SetActive (true);
		}
		else if (PlayerPrefs.GetInt ("UnLockedLevels") == 20) {
			LevelUpObj.gameObject.SetActive (true);
		}
		else if (PlayerPrefs.GetInt ("UnLockedLevels") == 24) {
			LevelUpObj.gameObject.SetActive (true);
		}
	}

	
	void Update () {
		
		// The back key follows the same scene routing as the Next button.
		if (Input.GetKeyDown (KeyCode.Escape)) {
			SoundController.Static.PlayClickSound ();
			Debug.Log ("Next");
			if (PlayerPrefs.GetInt ("UnLockedLevels") != 6) {
				Application.LoadLevel ("CharSel");
			}
			if (PlayerPrefs.GetInt ("UnLockedLevels") == 6) {
				
				Application.LoadLevel ("Kidnap1");
			}
			if (PlayerPrefs.GetInt ("UnLockedLevels") == 16) {
				
				Application.LoadLevel ("Kidnap2");
			}
		}
	}
	
	IEnumerator PlayAnim(){
		
		// Each star appears 0.2 seconds after the previous one and scales down from three times
		// its size over 0.3 seconds, while its particle object is switched on.
		yield return new WaitForSeconds(0.2f);
		
		
		Star1.gameObject.SetActive (true);
		iTween.ScaleFrom (Star1.gameObject, iTween.Hash ("x", 3, "y", 3, "time", 0.3));
		particle1.gameObject.SetActive(true);
		
		yield return new WaitForSeconds(0.2f);
		
		
		Star2.gameObject.SetActive (true);	
		iTween.ScaleFrom (Star2.gameObject, iTween.Hash ("x", 3, "y", 3, "time", 0.3));
		particle2.gameObject.SetActive(true);
		
		yield return new WaitForSeconds(0.2f);
		
		
		Star3.gameObject.SetActive (true);
		iTween.ScaleFrom (Star3.gameObject, iTween.Hash ("x", 3, "y", 3, "time", 0.3));
		particle3.gameObject.SetActive(true);
	}
	
	
	/// <summary>
	/// Receives the button's name string. Each branch compares it exactly, so a name matching none
	/// of them does nothing.
	/// </summary>
	public void LevelCompleteButtonAction(string ButtonClick){
		
		
		if (ButtonClick == "Next") {
			SoundController.Static.PlayClickSound ();
			Debug.Log ("Next");
			// An UnLockedLevels value of 6 goes to Kidnap1 and any other count goes to CharSel. A
			// count of 16 also requests Kidnap2 after the CharSel request.
			if (PlayerPrefs.GetInt ("UnLockedLevels") != 6) {
				Application.LoadLevel ("CharSel");
			}
			if (PlayerPrefs.GetInt ("UnLockedLevels") == 6) {
				Application.LoadLevel ("Kidnap1");
			}
			if (PlayerPrefs.GetInt ("UnLockedLevels") == 16) {
				Application.LoadLevel ("Kidnap2");
			}
		}
		
		if (ButtonClick == "Home") {
			SoundController.Static.PlayClickSound ();
			Application.LoadLevel ("Menu");
			Debug.Log ("Home");
			
		}
		
		if (ButtonClick == "MoreGames") {
			SoundController.Static.PlayClickSound ();
			Application.OpenURL ("market://search?q=pub:Sample Studio");
			Debug.Log ("MoreGames");
		}
		
		
		if (ButtonClick == "Share") {
			Debug.Log ("FbShare");
		}

		if (ButtonClick == "FeaturedGame") {
			Debug.Log ("Featured");
			Application.OpenURL ("market://details?id=com.example.featuredgame");
		}
		
	}
}
