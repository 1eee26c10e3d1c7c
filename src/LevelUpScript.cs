/*
 * Shows a level-up panel. The background scales in elastically from zero over one second, and 0.1
 * seconds after that the stored LevelUpCount and the OK button appear. OK adds 1000 to TotalScore,
 * advances LevelUpCount, hides the tick and the button, and hides the whole panel 0.4 seconds
 * later.
 */
using UnityEngine;
using UnityEngine.UI;

public class LevelUpScript : MonoBehaviour {
	
	public GameObject LevelUpObj;

	public GameObject RightMark;

	public GameObject OkBtn;

	public GameObject BgImg;
	
	public Text LevelUpNum;

	void Start () {
		
		if(!PlayerPrefs.HasKey("LevelUpCount"))
		{
			PlayerPrefs.SetInt ("LevelUpCount",1);
		}
	
		iTween.ScaleFrom(BgImg.gameObject,iTween.Hash("x", 0.0f,"y", 0, "time",1,"easeType", iTween.EaseType.easeOutElastic));

		Invoke("MakeBtnsTrue",1.1f);
	}

	void MakeBtnsTrue()
	{
			LevelUpNum.text = PlayerPrefs.GetInt ("LevelUpCount").ToString();
		
			OkBtn.gameObject.SetActive (true);
		
			LevelUpNum.gameObject.SetActive(true);
		
	}

	void Update () {
	
	}

	public void ButtonActions(string Btn)
	{
				if(Btn == "ok")
				{
					PlayerPrefs.SetInt ("TotalScore",PlayerPrefs.GetInt ("TotalScore") +1000);
				
					PlayerPrefs.SetInt ("LevelUpCount",PlayerPrefs.GetInt ("LevelUpCount") +1);
					
					RightMark.gameObject.SetActive(false);
					OkBtn.gameObject.SetActive(false);
			
			Invoke("MakeThisFalse",0.4f);
				}
	}

	void MakeThisFalse()
	{
		LevelUpObj.gameObject.SetActive(false);
	}
}
