/*
 * Keeps the screen awake, switches the sound and music flags on, and seeds TotalScore and
 * IsIntroDone if they are absent. After 11 seconds it loads the story scene while IsIntroDone is
 * zero, or Menu once it is positive.
 */
using UnityEngine;

public class LoadMainMenu : MonoBehaviour
{
     public AsyncOperation AsynObj;
     

	void Start () 
	{
          	Screen.sleepTimeout = SleepTimeout.NeverSleep;
		
		Invoke ("LoadNextScene", 11.0f);
		
		PlayerPrefs.SetInt ("SoundBool", 1);
		
		PlayerPrefs.SetInt ("MusicBool", 1);
		
		
		if(!PlayerPrefs.HasKey("TotalScore"))
		{
			PlayerPrefs.SetInt ("TotalScore",0);
		}
		
		if(!PlayerPrefs.HasKey("IsIntroDone"))
		{
			PlayerPrefs.SetInt ("IsIntroDone",0);
		}
		
		
	}

	
	void LoadNextScene ()
	{
	
		if(PlayerPrefs.GetInt("IsIntroDone")==0)
		{
			
		Application.LoadLevel("story");
		
		}
		
		if(PlayerPrefs.GetInt("IsIntroDone")>0)
		{
			Application.LoadLevel("Menu");
			
		}
	}

	void Update ()
	{

	
	}
}
