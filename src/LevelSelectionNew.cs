/*
 * Drives the level-select screen from progress stored in PlayerPrefs. Start seeds missing keys,
 * caps UnLockedLevels at 25, reveals one button per unlocked level, preselects the newest one and
 * sometimes shows one of two pack offers. Buttons "1" to "25" record a choice in both the
 * ClickedLevel field and the ClickedLevel pref. Update repaints the sprites and the marker from
 * the pref every frame. "NextBtn" turns the field into a scene name in Loading.LevelToLoad and
 * opens the Loading scene 0.6 seconds later.
 */
using UnityEngine;
using UnityEngine.UI;

public class LevelSelectionNew : MonoBehaviour {

	/// <summary>
	/// Indexed by level number minus one, as are LockedLevels and PresentLevel; with UnLockedLevels
	/// capped at 25, each array needs 25 entries.
	/// </summary>
	public GameObject[] AllLevels;
	
	public GameObject[] LockedLevels;
	
	public GameObject[] PresentLevel;
	
	/// <summary>
	/// The level that NextBtn launches; it is kept in step with the ClickedLevel pref, which Update
	/// reads instead.
	/// </summary>
	public int ClickedLevel;

	public Text presentLevelText;

	public Sprite PresentLevelSprite;

	public Sprite UnlockedSprite;

	/// <summary>
	/// Set in Start by the integer overload Random.Range(0,4), so it is 0 to 3.
	/// </summary>
	public int RandomNum;

	public GameObject Pack1;

	public GameObject Pack2;

	void Start () {

		RandomNum = Random.Range(0,4);

		// On a first run, only level 1 is unlocked and the flags that gate levels 6, 11 and 16
		// start at zero.
		if(!PlayerPrefs.HasKey("UnLockedLevels"))
		{
			PlayerPrefs.SetInt ("UnLockedLevels",1);
		}

		if(!PlayerPrefs.HasKey("secondAsstdone"))
		{
			PlayerPrefs.SetInt ("secondAsstdone",0);
		}

		if(!PlayerPrefs.HasKey("ThirdAsstdone"))
		{
			PlayerPrefs.SetInt ("ThirdAsstdone",0);
		}

		if(!PlayerPrefs.HasKey("FourthAsstdone"))
		{
			PlayerPrefs.SetInt ("FourthAsstdone",0);
		}

		// Clamped before the loop below, so the loop never indexes past the 25th button.
		if (PlayerPrefs.GetInt ("UnLockedLevels") >= 25) {
			PlayerPrefs.SetInt ("UnLockedLevels",25);
		}
		
		// Flag checked when level 21 is launched; zero sends the player to AllPopUpScene.
		if(!PlayerPrefs.HasKey("BossAsst"))
		{
			PlayerPrefs.SetInt ("BossAsst",0);
		}
						
			
			// Levels 1 to UnLockedLevels become visible and their locked covers hide; for example,
			// a count of 3 touches indices 0, 1 and 2.
			for (int i =0; i<PlayerPrefs.GetInt("UnLockedLevels"); i++) {
				AllLevels [i].gameObject.SetActive (true);
				LockedLevels [i].gameObject.SetActive (false);
			}
		
		// The marker goes on the newest unlocked level, which also becomes the default selection,
		// so NextBtn works without a tap.
		PresentLevel[PlayerPrefs.GetInt ("UnLockedLevels")-1].gameObject.SetActive(true);
		
		ClickedLevel = PlayerPrefs.GetInt ("UnLockedLevels");
		
		PlayerPrefs.SetInt ("ClickedLevel", ClickedLevel);
		
		presentLevelText.text = PlayerPrefs.GetInt ("ClickedLevel").ToString();

		// Offers appear only on even counts above 3, such as 4, 6 or 8, but not 3 or 5. Rolls 0
		// and 2 show Pack1, and rolls 1 and 3 show Pack2.
		if(PlayerPrefs.GetInt("UnLockedLevels") > 3 && PlayerPrefs.GetInt ("UnLockedLevels")% 2 == 0)
		{
			Debug.Log ("CanShow");
			
			if(RandomNum == 0)
			{
				Pack1.gameObject.SetActive (true);
			}
			
			if(RandomNum == 1)
			{
				Pack2.gameObject.SetActive (true);
			}

			if(RandomNum == 2)
			{
				Pack1.gameObject.SetActive (true);
			}
			
			if(RandomNum == 3)
			{
				Pack2.gameObject.SetActive (true);
			}
			
			if(RandomNum == 4)
			{
				Pack2.gameObject.SetActive (true);
			}
			
						
		}
		
				
						
	}
	
	/// <summary>
	/// Each frame, every unlocked button is painted with UnlockedSprite first, then the chosen one
	/// is overwritten with PresentLevelSprite; reversing that order would lose the highlight.
	/// </summary>
	void Update () {
	
			for (int i =0; i<PlayerPrefs.GetInt("UnLockedLevels"); i++) {
				
				AllLevels[i].gameObject.GetComponent<Image>().sprite = UnlockedSprite;
				
			}
		AllLevels[PlayerPrefs.GetInt("ClickedLevel")-1].gameObject.GetComponent<Image>().sprite = PresentLevelSprite;
			
		presentLevelText.text = PlayerPrefs.GetInt ("ClickedLevel").ToString();

		// Escape, which Unity also reports for the Android back key, returns to CharSel.
		if (Input.GetKeyDown (KeyCode.Escape)) {
			Application.LoadLevel("CharSel");
		}
		
		
		// All markers are hidden and then the chosen one is shown again, so only one stays active
		// after a new pick.
		for(int i=0; i<PresentLevel.Length; i++)
		{
			
			PresentLevel[i].gameObject.SetActive (false);
		}
		
		PresentLevel[PlayerPrefs.GetInt ("ClickedLevel")-1].gameObject.SetActive(true);
		
		
	}



	/// <summary>
	/// Dispatches on the string the UI button passes. A level button only records the choice;
	/// nothing loads until NextBtn, which reads the ClickedLevel field.
	/// </summary>
	public void ButtonActions(string ClickedButton)
	{
			if(ClickedButton=="BackBtn")		
			{
				SoundController.Static.PlayClickSound();
				Debug.Log ("Back");
				Application.LoadLevel("CharSel");
			}
			
			if(ClickedButton=="UnlockAllLevels")
			{
				Debug.Log ("UnlockallLEvels");
			}
			
			// Each of these branches writes the same number to the field and the pref; Update
			// picks up the pref on the next frame.
			if(ClickedButton=="1")
			{
				ClickedLevel = 1;
				PlayerPrefs.SetInt("ClickedLevel",1);
			}
			
			if(ClickedButton=="2")
			{
				ClickedLevel = 2;
				PlayerPrefs.SetInt("ClickedLevel",2);
				
			}
			
			if(ClickedButton=="3")
			{
				ClickedLevel = 3;
				PlayerPrefs.SetInt("ClickedLevel",3);
				
			}
			
			if(ClickedButton=="4")
			{
				ClickedLevel = 4;
				PlayerPrefs.SetInt("ClickedLevel",4);
				
			}
			
			if(ClickedButton=="5")
			{
				ClickedLevel = 5;
				PlayerPrefs.SetInt("ClickedLevel",5);
			}
			
			if(ClickedButton=="6")
			{
				ClickedLevel = 6;
				PlayerPrefs.SetInt("ClickedLevel",6);
				
			}
			
			if(ClickedButton=="7")
			{
				ClickedLevel = 7;
				PlayerPrefs.SetInt("ClickedLevel",7);
				
			}
			
			if(ClickedButton=="8")
			{
				ClickedLevel = 8;
				PlayerPrefs.SetInt("ClickedLevel",8);

			}
			
			if(ClickedButton=="9")
			{
				ClickedLevel = 9;
				PlayerPrefs.SetInt("ClickedLevel",9);
			}
			
			if(ClickedButton=="10")
			{
				ClickedLevel = 10;
				PlayerPrefs.SetInt("ClickedLevel",10);			
			}
			
			if(ClickedButton=="11")
			{
				ClickedLevel = 11;
				PlayerPrefs.SetInt("ClickedLevel",11);
			}
			
			if(ClickedButton=="12")
			{
				ClickedLevel = 12;
				PlayerPrefs.SetInt("ClickedLevel",12);
				
			}
			
			if(ClickedButton=="13")
			{
				ClickedLevel = 13;
				PlayerPrefs.SetInt("ClickedLevel",13);
				
			}
			
			if(ClickedButton=="14")
			{
				ClickedLevel = 14;
				PlayerPrefs.SetInt("ClickedLevel",14);		
			}
			
			if(ClickedButton=="15")
			{
				ClickedLevel = 15;
				PlayerPrefs.SetInt("ClickedLevel",15);		

			}
			
			if(ClickedButton=="16")
			{
				ClickedLevel = 16;
				PlayerPrefs.SetInt("ClickedLevel",16);		
				
			}
			
			if(ClickedButton=="17")
			{
				ClickedLevel = 17;
				PlayerPrefs.SetInt("ClickedLevel",17);		
				
			}
			
			if(ClickedButton=="18")
			{
				ClickedLevel = 18;
				PlayerPrefs.SetInt("ClickedLevel",18);		
			}
			
			if(ClickedButton=="19")
			{
				ClickedLevel = 19;
				PlayerPrefs.SetInt("ClickedLevel",19);		
			}
			
			if(ClickedButton=="20")
			{
				ClickedLevel = 20;
				PlayerPrefs.SetInt("ClickedLevel",20);		
				
			}
			
			if(ClickedButton=="21")
			{
				ClickedLevel = 21;
				PlayerPrefs.SetInt("ClickedLevel",21);		
				
			}
			
			if(ClickedButton=="22")
			{
				ClickedLevel = 22;
				PlayerPrefs.SetInt("ClickedLevel",22);		
			}
			
			if(ClickedButton=="23")
			{
				ClickedLevel = 23;
				PlayerPrefs.SetInt("ClickedLevel",23);		

			}
			
			if(ClickedButton=="24")
			{
				ClickedLevel = 24;
				PlayerPrefs.SetInt("ClickedLevel",24);		
				
			}

			
			if(ClickedButton=="25")
			{
				ClickedLevel = 25;
				PlayerPrefs.SetInt("ClickedLevel",25);		
				
			}
			
		// Every launch sets Loading.LevelToLoad, then calls CallNextPage 0.6 seconds later. Scene
		// names lag level numbers because levels 5, 10, 15 and 20 go to AssistantLevel1 to 4. For
		// example, level 8 loads Level7 and level 25 loads BossLevel.
		if(ClickedButton=="NextBtn")
		{
			
			if(ClickedLevel == 1)
			{
				PlayerPrefs.SetInt ("ClickedLevel",1);
				Debug.Log ("First");

				// Only an IsIntroDone value of exactly 1 routes to AllPopUpScene; any other value
				// starts Level1.
				if(PlayerPrefs.GetInt("IsIntroDone")== 1)
				{
				 Loading.LevelToLoad = "AllPopUpScene";
				Invoke("CallNextPage",0.6f);
				}

				else
				{
				 Loading.LevelToLoad = "Level1";
				Invoke("CallNextPage",0.6f);
				}

		

			}
			if(ClickedLevel == 2)
			{
				PlayerPrefs.SetInt ("ClickedLevel",2);
				Loading.LevelToLoad = "Level2";
				Invoke("CallNextPage",0.6f);
			}
			
			if(ClickedLevel == 3)
			{
				PlayerPrefs.SetInt ("ClickedLevel",3);
				Loading.LevelToLoad = "Level3";
				Invoke("CallNextPage",0.6f);
			}

			if(ClickedLevel == 4)
			{
				PlayerPrefs.SetInt ("ClickedLevel",4);
				Loading.LevelToLoad = "Level4";
				Invoke("CallNextPage",0.6f);
			}
			
			if(ClickedLevel == 5)
			{
				PlayerPrefs.SetInt ("ClickedLevel",5);
				Debug.Log ("AsstLevel1");
				Loading.LevelToLoad = "AssistantLevel1";
				Invoke("CallNextPage",0.6f);
			}
			
			if(ClickedLevel == 6)
			{
				PlayerPrefs.SetInt ("ClickedLevel",6);
				
				// Levels 6, 11, 16 and 21 are gated by a flag: above zero loads the next regular
				// level, and zero loads AllPopUpScene instead.
				if(PlayerPrefs.GetInt("secondAsstdone") > 0)
				{
					Loading.LevelToLoad = "Level5";
				}
				
				if(PlayerPrefs.GetInt("secondAsstdone") == 0)
				{
					Loading.LevelToLoad = "AllPopUpScene";
				}

				Invoke("CallNextPage",0.6f);
			}
			
			if(ClickedLevel == 7)
			{
				PlayerPrefs.SetInt ("ClickedLevel",7);
				Loading.LevelToLoad = "Level6";
				Invoke("CallNextPage",0.6f);
			}
			
			if(ClickedLevel == 8)
			{
				PlayerPrefs.SetInt ("ClickedLevel",8);
				Loading.LevelToLoad = "Level7";	
				Invoke("CallNextPage",0.6f);
			}
			
			if(ClickedLevel == 9)
			{
				PlayerPrefs.SetInt ("ClickedLevel",9);
				Loading.LevelToLoad = "Level8"; 
				Invoke("CallNextPage",0.6f);
			}
			
			if(ClickedLevel == 10)
			{
				PlayerPrefs.SetInt ("ClickedLevel",10);
				Loading.LevelToLoad = "AssistantLevel2";
				Invoke("CallNextPage",0.6f);
			}
			
			if(ClickedLevel == 11)
			{
				PlayerPrefs.SetInt ("ClickedLevel",11);
				
				if(PlayerPrefs.GetInt("ThirdAsstdone") > 0)
				{
					Loading.LevelToLoad = "Level9";
				}
				
				if(PlayerPrefs.GetInt("ThirdAsstdone") == 0)
				{
					Loading.LevelToLoad = "AllPopUpScene";
				}

				Invoke("CallNextPage",0.6f);

			}
			
			if(ClickedLevel == 12)
			{
				PlayerPrefs.SetInt ("ClickedLevel",12);
				Loading.LevelToLoad = "Level10";    
				Invoke("CallNextPage",0.6f);
			}
			
			if(ClickedLevel == 13)
			{
				PlayerPrefs.SetInt ("ClickedLevel",13);
				Loading.LevelToLoad = "Level11";     
				Invoke("CallNextPage",0.6f);
			}
			
			if(ClickedLevel == 14)
			{
				PlayerPrefs.SetInt ("ClickedLevel",14);
				Loading.LevelToLoad = "Level12";   
				Invoke("CallNextPage",0.6f);
			}
			
			if(ClickedLevel == 15)
			{
				PlayerPrefs.SetInt ("ClickedLevel",15);
				Loading.LevelToLoad = "AssistantLevel3";   
				Invoke("CallNextPage",0.6f);
			}
			
			if(ClickedLevel == 16)
			{
				PlayerPrefs.SetInt ("ClickedLevel",16);
				
				if(PlayerPrefs.GetInt("FourthAsstdone") > 0)
				{
					Loading.LevelToLoad = "Level13";
				}
				
				if(PlayerPrefs.GetInt("FourthAsstdone") == 0)
				{
					Loading.LevelToLoad = "AllPopUpScene";
				}

				Invoke("CallNextPage",0.6f);

			}
			
			if(ClickedLevel == 17)
			{
				PlayerPrefs.SetInt ("ClickedLevel",17);
				Loading.LevelToLoad = "Level14";   
				Invoke("CallNextPage",0.6f);
			}
			
			if(ClickedLevel == 18)
			{
				PlayerPrefs.SetInt ("ClickedLevel",18);
				Loading.LevelToLoad = "Level15";   
				Invoke("CallNextPage",0.6f);
			}

			if(ClickedLevel == 19)
			{
				PlayerPrefs.SetInt ("ClickedLevel",19);
				Loading.LevelToLoad = "Level16";   
				Invoke("CallNextPage",0.6f);
			}
			
			if(ClickedLevel == 20)
			{
				PlayerPrefs.SetInt ("ClickedLevel",20);
				Loading.LevelToLoad = "AssistantLevel4";  
				Invoke("CallNextPage",0.6f);
			}
			
			if(ClickedLevel == 21)
			{
				PlayerPrefs.SetInt ("ClickedLevel",21);
				
				if(PlayerPrefs.GetInt("BossAsst") > 0)
				{
					Loading.LevelToLoad = "Level17";
				}
				
				if(PlayerPrefs.GetInt("BossAsst") == 0)
				{
					Loading.LevelToLoad = "AllPopUpScene";
				}

				Invoke("CallNextPage",0.6f);
			}
			
			if(ClickedLevel == 22)
			{
				PlayerPrefs.SetInt ("ClickedLevel",22);
				Loading.LevelToLoad = "Level18";  
				Invoke("CallNextPage",0.6f);
			}
			
			if(ClickedLevel == 23)
			{
				PlayerPrefs.SetInt ("ClickedLevel",23);
				Loading.LevelToLoad = "Level19";   
				Invoke("CallNextPage",0.6f);
			}
			
			if(ClickedLevel == 24)
			{
				PlayerPrefs.SetInt ("ClickedLevel",24);
				Loading.LevelToLoad = "Level20";   
				Invoke("CallNextPage",0.6f);
			}
			
			if(ClickedLevel == 25)
			{
				PlayerPrefs.SetInt ("ClickedLevel",25);
				Loading.LevelToLoad = "BossLevel";   
				Invoke("CallNextPage",0.6f);
			}
			
		}

	}
	
	/// <summary>
	/// Opens the Loading scene, which loads whatever LevelToLoad was set to just before.
	/// </summary>
	void CallNextPage()
	{
		Application.LoadLevel("Loading");
	}

}
