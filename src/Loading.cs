/*
 * Starts loading the scene named in the static LevelToLoad, falling back to Menu, with activation
 * held back. Meanwhile a counter rises by one every 0.05 seconds and is shown as a percentage.
 * Once it reaches 98 it snaps to 100, and on the next frame the loaded scene is allowed to
 * activate, about 4.9 seconds after start.
 */
using UnityEngine;
using UnityEngine.UI;


public class Loading : MonoBehaviour
{
	
     public static string LevelToLoad;
	
     public AsyncOperation AsynObj;
	
     public int RandomNumForLoad;
	
     public int TempInt;
	
     public Image LoadingImage;
	
     public Text Percenttext;
	
     public bool TempBool;

	void Start () 
	{

		 TempBool =true;
		 RandomNumForLoad = 0;
		 TempInt=0;

        if(LevelToLoad==null)
        {
            LevelToLoad = "Menu";
        }
        
         AsynObj = Application.LoadLevelAsync(LevelToLoad);

		AsynObj.allowSceneActivation = false;
		
		InvokeRepeating("FillImage",0f,0.05f);
	}
	void FillImage()
	{
			RandomNumForLoad+=1;
	}
	void LoadLevel()
	{
		AsynObj.allowSceneActivation = true;
	}

	void Update ()
	{
		Percenttext.text = RandomNumForLoad.ToString() + "%";
		
		if(RandomNumForLoad == 100 &&TempBool)
		{
			LoadLevel();
			TempBool=false;
		}
		
		if(RandomNumForLoad >= 98)
		{
			CancelInvoke("FillImage");
            
			RandomNumForLoad = 100;
			
		}
	



	}
}
