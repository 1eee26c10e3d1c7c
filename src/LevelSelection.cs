/*
 * Drives the level-select map. Start fills missing progress keys with defaults, places this object
 * over the furthest unlocked slot and reveals the unlocked icons. Update turns a tap on a slot
 * into a scene load. A tap is resolved by raycasting into the scene and matching the hit
 * collider's name to "Level" plus the slot number, which is saved as ClickedLevel for the result
 * screens. The slot-to-scene mapping matches the level-fail Retry mapping and ends in
 * Loading.LevelToLoad and a delayed CallNextPage.
 */
using UnityEngine;

public class LevelSelection : MonoBehaviour {

	/// <summary>
	/// Slot 1 is index 0, so slot n is AllLevels[n - 1]. Both arrays need at least as many entries
	/// as the unlocked count, up to 25.
	/// </summary>
	public GameObject[] AllLevels;
	public GameObject[] LockedLevels;
	
	void Start(){
		 
		// A fresh install starts with one unlocked slot. The assistant flags default to 0, which
		// routes their gated slots to AllPopUpScene.
		if (!PlayerPrefs.HasKey ("UnLockedLevels")) {
			PlayerPrefs.SetInt("UnLockedLevels",1);
		}

		if (!PlayerPrefs.HasKey ("secondAsstdone")) {
						PlayerPrefs.SetInt ("secondAsstdone", 0);
				}

		if (!PlayerPrefs.HasKey ("ThirdAsstdone")) {
						PlayerPrefs.SetInt ("ThirdAsstdone", 0);
				}

		if (!PlayerPrefs.HasKey ("FourthAsstdone")) {
						PlayerPrefs.SetInt ("FourthAsstdone", 0);
				}

		if (PlayerPrefs.GetInt ("UnLockedLevels")>= 25) {
			PlayerPrefs.SetInt ("UnLockedLevels", 25);
		}

		if (!PlayerPrefs.HasKey ("BossAsst")) {
			PlayerPrefs.SetInt("BossAsst",0);
		}

		// Centres this object on the furthest unlocked icon, 2 units higher, at a fixed depth of
		// -7.49. Example: UnLockedLevels 3 uses the local position of AllLevels[2].
		transform.position = new Vector3(AllLevels[PlayerPrefs.GetInt("UnLockedLevels")-1].transform.localPosition.x,AllLevels[PlayerPrefs.GetInt("UnLockedLevels")-1].transform.localPosition.y+2,-7.49f);
		
		// Shows the first UnLockedLevels icons and hides the matching LockedLevels objects. Slots
		// past that keep whatever active state the scene gives them.
		for(int i=0;i<PlayerPrefs.GetInt("UnLockedLevels");i++){

			AllLevels[i].gameObject.SetActive(true);
			LockedLevels[i].gameObject.SetActive(false);
		
		}
	}

	
	void Update () {


		if (Input.GetKeyDown (KeyCode.Escape)) {
			Application.LoadLevel("CharSel");
		}
		
		
		// Acts on release rather than press of the primary button, with one raycast from the main
		// camera per release.
		if (Input.GetMouseButtonUp (0)) {
			Ray ray;
			RaycastHit hit;
			ray = Camera.main.ScreenPointToRay (Input.mousePosition);
			
			if (Physics.Raycast (ray, out hit)) {
				for(int i = 0; i<=AllLevels.Length;i++){
				
					// Slot numbers come from object names. A slot object named anything other than
					// Level plus its number does not respond.
					if (hit.collider.gameObject.name.Equals ("Level"+i)) {

						// Played once, for the level that was tapped; PlayClickSound itself
						// follows the sound setting.
						SoundController.Static.PlayClickSound ();

						// Stored before any scene change, so LevelCompleteScript and
						// LevelFailScript compare or route on the same slot number.
						PlayerPrefs.SetInt("ClickedLevel",i);

						iTween.PunchScale(hit.collider.gameObject,iTween.Hash("x",0.1,"y",0.1,"time",0.5));

						// DrawRay is visible only in the editor. Red marks a matching hit; white
						// marks a name checked in the loop that did not match.
						Debug.DrawRay (ray.origin, ray.direction * 100, Color.red);

						// Slots 5, 10, 15 and 20 open AssistantLevel1 to 4, and slot 25 opens
						// BossLevel. Ordinary slots load Level plus the slot number minus the
						// special slots before it; e.g. slot 17 loads Level14.
						if(i==5){
					
							Debug.Log("AsstLevel1");
							Loading.LevelToLoad = "AssistantLevel1";
							Invoke("CallNextPage",0.6f);

						}
						
						else if(i==10){

							Debug.Log("AsstLevel2");
							Loading.LevelToLoad = "AssistantLevel2";
							Invoke("CallNextPage",0.6f);
						}

						else if(i==15){
							
							Debug.Log("AsstLevel3");
							Loading.LevelToLoad = "AssistantLevel3";
							Invoke("CallNextPage",0.6f);
						}

						else if(i==20){
							
							Debug.Log("AsstLevel4");
							Loading.LevelToLoad = "AssistantLevel4";
							Invoke("CallNextPage",0.6f);
						}

						else if(i==25){
							
							Debug.Log("Boss");
							Loading.LevelToLoad = "BossLevel";
							Invoke("CallNextPage",0.6f);
						}

						
						else if(i==1){

							Debug.Log("First");

							// With IsIntroDone at 1, slot 1 opens AllPopUpScene at once, skipping
							// the Loading scene and the 0.6-second delay.
							if(PlayerPrefs.GetInt("IsIntroDone")==1){
								Application.LoadLevel("AllPopUpScene");
							}
							
							else{

								Loading.LevelToLoad = "Level" + i;
								Invoke("CallNextPage",0.6f);
							}
	
						}

						else if(i==6){

							// Slot 6 follows the first assistant stage: a positive secondAsstdone
							// loads Level5, while 0 sends AllPopUpScene through Loading. Slots 11,
							// 16 and 21 use ThirdAsstdone, FourthAsstdone and BossAsst the same
							// way.
							if(PlayerPrefs.GetInt("secondAsstdone")>0){
								Loading.LevelToLoad="Level5";
							}

							if(PlayerPrefs.GetInt("secondAsstdone")==0){
								Loading.LevelToLoad="AllPopUpScene";
							}

							Invoke("CallNextPage",0.6f);
						}

						else if(i==11){
							
							if(PlayerPrefs.GetInt("ThirdAsstdone")>0){
								Loading.LevelToLoad="Level9";
							}
							
							if(PlayerPrefs.GetInt("ThirdAsstdone")==0){
								Loading.LevelToLoad="AllPopUpScene";
							}
							
							Invoke("CallNextPage",0.6f);
						}

						else if(i==16){
							
							if(PlayerPrefs.GetInt("FourthAsstdone")>0){
								Loading.LevelToLoad="Level13";
							}
							
							if(PlayerPrefs.GetInt("FourthAsstdone")==0){
								Loading.LevelToLoad="AllPopUpScene";
							}
							
							Invoke("CallNextPage",0.6f);
						}

						else if(i==21){
							
							if(PlayerPrefs.GetInt("BossAsst")>0){
								Loading.LevelToLoad="Level17";
							}
							
							if(PlayerPrefs.GetInt("BossAsst")==0){
								Loading.LevelToLoad="AllPopUpScene";
							}
							
							Invoke("CallNextPage",0.6f);
						}



					else if(i==2){
						
							Debug.Log("LevelClicked" + i);

							Loading.LevelToLoad = "Level2";
							Invoke("CallNextPage",0.6f);
						}

				else if(i==3){
					
							Debug.Log("LevelClicked" + i);

							Loading.LevelToLoad = "Level3";
							Invoke("CallNextPage",0.6f);
					}

				else if(i==4){
					
							Debug.Log("LevelClicked" + i);

							Loading.LevelToLoad = "Level4";
							Invoke("CallNextPage",0.6f);
					}

				else if(i==7){
							
							Debug.Log("LevelClicked" + i);

							Loading.LevelToLoad = "Level6";
							Invoke("CallNextPage",0.6f);
					}

				else if(i==8){
							
							Debug.Log("LevelClicked" + i);
							
							Loading.LevelToLoad = "Level7";
							Invoke("CallNextPage",0.6f);
					}

						else if(i==9){
							Debug.Log("LevelClicked" + i);

							Loading.LevelToLoad = "Level8";
							Invoke("CallNextPage",0.6f);
						}

						else if(i==12){
						  Debug.Log("LevelClicked" + i);

							Loading.LevelToLoad = "Level10";
							Invoke("CallNextPage",0.6f);
						}
						else if(i==13){
						   	Debug.Log("LevelClicked" + i);

							Loading.LevelToLoad = "Level11";
							Invoke("CallNextPage",0.6f);
						}
						else if(i==14){
							Debug.Log("LevelClicked" + i);

							Loading.LevelToLoad = "Level12";
							Invoke("CallNextPage",0.6f);
						}

						else if(i==17){
							Debug.Log("LevelClicked" + i);

							Loading.LevelToLoad = "Level14";
							Invoke("CallNextPage",0.6f);
						}
						else if(i==18){
							Debug.Log("LevelClicked" + i);

							Loading.LevelToLoad = "Level15";
							Invoke("CallNextPage",0.6f);
						}
						else if(i==19){
							Debug.Log("LevelClicked" + i);

							Loading.LevelToLoad = "Level16";
							Invoke("CallNextPage",0.6f);
						}
						else if(i==22){
							Debug.Log("LevelClicked" + i);

							Loading.LevelToLoad = "Level18";
							Invoke("CallNextPage",0.6f);
						}

						else if(i==23){
							Debug.Log("LevelClicked" + i);
							
							Loading.LevelToLoad = "Level19";
							Invoke("CallNextPage",0.6f);
						}

						else if(i==24){
							Debug.Log("LevelClicked" + i);
							
							Loading.LevelToLoad = "Level20";
							Invoke("CallNextPage",0.6f);
						}

					}
					else{
						Debug.DrawRay (ray.origin, ray.direction * 100, Color.white);
					}
				}
			}
		}
	}


	//Delayed method to call loading scene to load next level
	void CallNextPage(){
		Application.LoadLevel("Loading");
	}


	//The method on buttons pressed
	public void ButtonActions (string Button){
		

		// Back returns to CharSel immediately, the same target as the Escape key in Update.
		if (Button == "BackBtn") {
			SoundController.Static.PlayClickSound ();
			Debug.Log("Back");
			Application.LoadLevel("CharSel");
		}
		

		// Only logs the press.
		if (Button == "UnlockAllLevels") {
			
			Debug.Log ("UnlockallLEvels");
		}
		

	}
}
