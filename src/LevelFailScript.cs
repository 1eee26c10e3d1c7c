/*
 * Runs the older level-fail screen, which changes no score and only shows the stored TotalScore
 * after sliding its buttons in. Retry maps ClickedLevel to a scene name, stores it in
 * Loading.LevelToLoad and opens the Loading scene 0.6 seconds later through CallNextPage. Slots 5,
 * 10, 15 and 20 map to AssistantLevel1 to 4 and slot 25 to BossLevel. An ordinary slot's LevelN
 * name is its slot number minus the special slots before it.
 */
using UnityEngine;
using UnityEngine.UI;

public class LevelFailScript : MonoBehaviour {

    public Text TotalCash;
	public Text LevelCash;
	public GameObject NextBtn;
	public GameObject HomeBtn;
	public GameObject MoreGamesBtn;

	// Use this for initialization
	void Start () {

		PlayerPrefs.SetInt ("CanShowPause",1);

		// Buttons start at y = -1000 and slide up; Next takes 1.5 seconds, Home and MoreGames take
		// 1.8.
		iTween.MoveFrom(NextBtn.gameObject,iTween.Hash("y",-1000,"time",1.5));
		iTween.MoveFrom(HomeBtn.gameObject,iTween.Hash("y",-1000,"time",1.8));
		iTween.MoveFrom(MoreGamesBtn.gameObject,iTween.Hash("y",-1000,"time",1.8));
        TotalCash.text = PlayerPrefs.GetInt("TotalScore").ToString();

        Invoke("ShowAd", 1.35f);

	}

    void ShowAd(){
        
    }

	
	// Update is called once per frame
	void Update () {

		// The back key goes to Menu, the same target as Home.
		if (Input.GetKeyDown (KeyCode.Escape)) {
			Application.LoadLevel ("Menu");
		}
		
	}

	void CallNextPage(){
		
		// The Loading scene is opened by name; the actual level comes from Loading.LevelToLoad,
		// which is set just before the Invoke.
		Application.LoadLevel("Loading");
		
	}

	public void LevelFailButtonAction(string ButtonClick){

		// Example: ClickedLevel 13 sits after special slots 5 and 10, so it loads Level11; 22 sits
		// after four and loads Level18. A value outside 1 to 25 matches no branch, and nothing
		// loads.
		if (ButtonClick == "Retry") {
			
			if(PlayerPrefs.GetInt("ClickedLevel")==5){
				
				Debug.Log("AsstLevel1");
				Loading.LevelToLoad = "AssistantLevel1";
				Invoke("CallNextPage",0.6f);
				
			}
			
			else if(PlayerPrefs.GetInt("ClickedLevel")==10){
				
				Debug.Log("AsstLevel2");
				Loading.LevelToLoad = "AssistantLevel2";
				Invoke("CallNextPage",0.6f);
			}
			
			else if(PlayerPrefs.GetInt("ClickedLevel")==15){
				
				Debug.Log("AsstLevel3");
				Loading.LevelToLoad = "AssistantLevel3";
				Invoke("CallNextPage",0.6f);
			}
			
			else if(PlayerPrefs.GetInt("ClickedLevel")==20){
				
				Debug.Log("AsstLevel4");
				Loading.LevelToLoad = "AssistantLevel4";
				Invoke("CallNextPage",0.6f);
			}
			
			else if(PlayerPrefs.GetInt("ClickedLevel")==25){
				
				Debug.Log("Boss");
				Loading.LevelToLoad = "BossLevel";
				Invoke("CallNextPage",0.6f);
			}
			
			
			else if(PlayerPrefs.GetInt("ClickedLevel")==1){
				
				Debug.Log("First");
				
				// With IsIntroDone at 1, slot 1 goes straight to AllPopUpScene, without the
				// Loading scene or the delay. Otherwise it builds Level1 from ClickedLevel.
				if(PlayerPrefs.GetInt("IsIntroDone")==1){
					Application.LoadLevel("AllPopUpScene");
				}
				
				else{
					
					Loading.LevelToLoad = "Level" + PlayerPrefs.GetInt("ClickedLevel");
					Invoke("CallNextPage",0.6f);
				}
			}
			
			else if(PlayerPrefs.GetInt("ClickedLevel")==6){
				
				// Slots 6, 11, 16 and 21 follow a special stage and each depends on a flag
				// (secondAsstdone, ThirdAsstdone, FourthAsstdone, BossAsst). A positive flag loads
				// the level; a 0 flag sends AllPopUpScene through the Loading scene instead.
				if(PlayerPrefs.GetInt("secondAsstdone")>0){
					Loading.LevelToLoad="Level5";
				}
				
				if(PlayerPrefs.GetInt("secondAsstdone")==0){
					Loading.LevelToLoad="AllPopUpScene";
				}
				
				Invoke("CallNextPage",0.6f);
			}
			
			else if(PlayerPrefs.GetInt("ClickedLevel")==11){
				
				if(PlayerPrefs.GetInt("ThirdAsstdone")>0){
					Loading.LevelToLoad="Level9";
				}
				
				if(PlayerPrefs.GetInt("ThirdAsstdone")==0){
					Loading.LevelToLoad="AllPopUpScene";
				}
				
				Invoke("CallNextPage",0.6f);
			}
			
			else if(PlayerPrefs.GetInt("ClickedLevel")==16){
				
				if(PlayerPrefs.GetInt("FourthAsstdone")>0){
					Loading.LevelToLoad="Level13";
				}
				
				if(PlayerPrefs.GetInt("FourthAsstdone")==0){
					Loading.LevelToLoad="AllPopUpScene";
				}
				
				Invoke("CallNextPage",0.6f);
			}
			
			else if(PlayerPrefs.GetInt("ClickedLevel")==21){
				
				if(PlayerPrefs.GetInt("BossAsst")>0){
					Loading.LevelToLoad="Level17";
				}
				
				if(PlayerPrefs.GetInt("BossAsst")==0){
					Loading.LevelToLoad="AllPopUpScene";
				}
				
				Invoke("CallNextPage",0.6f);
			}
			
			
			
			else if(PlayerPrefs.GetInt("ClickedLevel")==2){
				
				Loading.LevelToLoad = "Level2";
				Invoke("CallNextPage",0.6f);
			}
			
			else if(PlayerPrefs.GetInt("ClickedLevel")==3){
				
				Loading.LevelToLoad = "Level3";
				Invoke("CallNextPage",0.6f);
			}
			
			else if(PlayerPrefs.GetInt("ClickedLevel")==4){
				
				Loading.LevelToLoad = "Level4";
				Invoke("CallNextPage",0.6f);
			}
			
			else if(PlayerPrefs.GetInt("ClickedLevel")==7){
				
				Loading.LevelToLoad = "Level6";
				Invoke("CallNextPage",0.6f);
			}
			
			else if(PlayerPrefs.GetInt("ClickedLevel")==8){
				
				Loading.LevelToLoad = "Level7";
				Invoke("CallNextPage",0.6f);
			}
			else if(PlayerPrefs.GetInt("ClickedLevel")==9){
				
				Loading.LevelToLoad = "Level8";
				Invoke("CallNextPage",0.6f);
			}
			
			else if(PlayerPrefs.GetInt("ClickedLevel")==12){
				
				Loading.LevelToLoad = "Level10";
				Invoke("CallNextPage",0.6f);
			}
			else if(PlayerPrefs.GetInt("ClickedLevel")==13){
				
				Loading.LevelToLoad = "Level11";
				Invoke("CallNextPage",0.6f);
			}
			else if(PlayerPrefs.GetInt("ClickedLevel")==14){
				
				Loading.LevelToLoad = "Level12";
				Invoke("CallNextPage",0.6f);
			}
			
			else if(PlayerPrefs.GetInt("ClickedLevel")==17){
				
				Loading.LevelToLoad = "Level14";
				Invoke("CallNextPage",0.6f);
			}
			else if(PlayerPrefs.GetInt("ClickedLevel")==18){
				
				Loading.LevelToLoad = "Level15";
				Invoke("CallNextPage",0.6f);
			}
			else if(PlayerPrefs.GetInt("ClickedLevel")==19){
				
				Loading.LevelToLoad = "Level16";
				Invoke("CallNextPage",0.6f);
			}
			else if(PlayerPrefs.GetInt("ClickedLevel")==22){
				
				Loading.LevelToLoad = "Level18";
				Invoke("CallNextPage",0.6f);
			}
			
			else if(PlayerPrefs.GetInt("ClickedLevel")==23){
				
				Loading.LevelToLoad = "Level19";
				Invoke("CallNextPage",0.6f);
			}
			
			else if(PlayerPrefs.GetInt("ClickedLevel")==24){
				
				Loading.LevelToLoad = "Level20";
				Invoke("CallNextPage",0.6f);
			}
			
		}

		// Loads Menu immediately, with no delay or click sound.
		if (ButtonClick == "Home") {
			Debug.Log ("Home");
			Application.LoadLevel ("Menu");
			
		}
		
		// Opens the publisher's store search; unlike LevelCompleteScript, no click sound is played
		// here.
		if (ButtonClick == "MoreGames") {
			
			Application.OpenURL ("market://search?q=pub:Sample Studio");
			Debug.Log ("MoreGames");
		}
		
		// Only logs; no unlock happens from this screen.
		if (ButtonClick == "UnlockAllLevels") {
			Debug.Log ("UnlockallLEvels");
		}
		
		if (ButtonClick == "FeaturedGame") {
			Debug.Log ("Featured");
			Application.OpenURL ("market://details?id=com.example.featuredgame");
		}
		
	}
}
