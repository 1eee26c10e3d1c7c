/*
 * Plays an intro story as a timed slideshow of eight images, then shows a continue button.
 * Repeating one-second timers raise a counter for each image. Update watches those counters, and
 * when one reaches its limit it stops that timer, drives the black overlay's fade parameter and
 * starts the next image's timer. The TempBool flags make each handoff happen once. The Skip button
 * and NextPage both leave for the Loading scene with Menu as the destination.
 */
using UnityEngine;

public class StoryManager : MonoBehaviour {

	#region VariableDeclaration
	public GameObject BlackImage;
	public GameObject Image1;
	public GameObject Image2;
	public GameObject Image3;
	public GameObject Image4;
	public GameObject Image5;
	public GameObject Image6;
	public GameObject Image7;
	public GameObject Image8;
	public GameObject BorderImage;
	public GameObject ContinueBtn;
	/// <summary>
	/// Tick counts for each image's repeating timer, which Update compares against 8 or 13.
	/// </summary>
	public int TempCount1;
	public int TempCount2;
	public int TempCount3;
	public int TempCount4;
	public int TempCount5;
	public int TempCount6;
	public int TempCount7;
	public int TempCount8;
	/// <summary>
	/// These are set true in Start and cleared when the matching handoff fires, so Update starts
	/// each next timer only once.
	/// </summary>
	public bool TempBool1;
	public bool TempBool2;
	public bool TempBool3;
	public bool TempBool4;
	public bool TempBool5;
	public bool TempBool6;
	public bool TempBool7;
	public bool TempBool8;
	public GameObject TextForImage2;
	public GameObject TextForImage3;
	public GameObject TextForImage4;
	public GameObject TextForImage5;
	public GameObject TextForImage6;
	public GameObject TextForImage7;
	public GameObject TextForImage8;
	#endregion VariableDeclaration

	// Use this for initialization
	void Start () 
	{
		TempCount1=0;
		TempBool1=true;
		TempBool2=true;
		TempBool3=true;
		TempBool4=true;
		TempBool5=true;
		TempBool6=true;
		TempBool7=true;
		TempBool8=true;
		BlackImage.gameObject.GetComponent<Animator>().SetInteger("BlackImgFadeValue",1);
		// The first tick comes after 0.01 s and then one comes every second. The first image stays
		// up until the counter reaches 8, about 7 s in.
		InvokeRepeating("Image1Function",0.01f,1);
	}

	void Image1Function()
	{
		TempCount1=TempCount1+1;
	}
	public void ButtonActions(string ClickedButton)
	{
		if(ClickedButton=="Skip")
		{
			Application.LoadLevel("Loading");
			// Skip takes the same two steps as NextPage.
			Loading.LevelToLoad="Menu";
		}
	}

	void Update () 
	{
		// Each block cancels the running timer and sets the fade to 2, sets it back to 1 after 1.1
		// s, and starts the next image's timer at 1.2 s, just after the fade resets. For example,
		// a 13-tick limit is met on the 13th call, 1.2 + 12 = 13.2 s after the previous handoff.
		if(TempCount1>=8 && TempBool1)
		{
			CancelInvoke("Image1Function");
			MakeFadeIn();
			Invoke("MakeFadeOut",1.1f);
			InvokeRepeating("Image2Function",1.2f,1);
			TempBool1=false;
		}
		if(TempCount2>=13 && TempBool2)
		{
			CancelInvoke("Image2Function");
			MakeFadeIn();
			Invoke("MakeFadeOut",1.1f);
			InvokeRepeating("Image3Function",1.2f,1);
			TempBool2=false;
		}
		if(TempCount3>=13 && TempBool3)
		{
			CancelInvoke("Image3Function");
			MakeFadeIn();
			Invoke("MakeFadeOut",1.1f);
			InvokeRepeating("Image4Function",1.2f,1);
			TempBool3=false;
		}
		if(TempCount4>=13 && TempBool4)
		{
			CancelInvoke("Image4Function");
			MakeFadeIn();
			Invoke("MakeFadeOut",1.1f);
			InvokeRepeating("Image5Function",1.2f,1);
			TempBool4=false;
		}
		if(TempCount5>=8 && TempBool5)
		{
			CancelInvoke("Image5Function");
			MakeFadeIn();
			Invoke("MakeFadeOut",1.1f);
			InvokeRepeating("Image6Function",1.2f,1);
			TempBool5=false;
		}
		if(TempCount6>=13 && TempBool6)
		{
			CancelInvoke("Image6Function");
			MakeFadeIn();
			Invoke("MakeFadeOut",1.1f);
			InvokeRepeating("Image7Function",1.2f,1);
			TempBool6=false;
		}
		if(TempCount7>=8 && TempBool7)
		{
			CancelInvoke("Image7Function");
			MakeFadeIn();
			Invoke("MakeFadeOut",1.1f);
			InvokeRepeating("Image8Function",1.2f,1);
			TempBool7=false;
		}
		// TempBool8 is never cleared, so once the last image has had 8 ticks the continue button
		// is set active again every frame.
		if(TempCount8>=8 && TempBool8)
		{
			ContinueBtn.gameObject.SetActive(true);
		}
	}


	void Image2Function()
	{
		// The border is shown here, hidden again in Image7Function and shown once more in
		// Image8Function.
		BorderImage.gameObject.SetActive(true);
		TempCount2=TempCount2+1;
		Image1.gameObject.SetActive(false);
		Image2.gameObject.SetActive(true);
		TextForImage2.gameObject.SetActive(true);
	}
	void Image3Function()
	{
		TempCount3=TempCount3+1;
		Image2.gameObject.SetActive(false);
		Image3.gameObject.SetActive(true);
		TextForImage2.gameObject.SetActive(false);
		TextForImage3.gameObject.SetActive(true);
	}
	void Image4Function()
	{
		TempCount4=TempCount4+1;
		Image3.gameObject.SetActive(false);
		Image4.gameObject.SetActive(true);
		TextForImage3.gameObject.SetActive(false);
		TextForImage4.gameObject.SetActive(true);
	}
	void Image5Function()
	{
		TempCount5=TempCount5+1;
		Image4.gameObject.SetActive(false);
		Image5.gameObject.SetActive(true);
		TextForImage4.gameObject.SetActive(false);
		TextForImage5.gameObject.SetActive(true);
	}
	void Image6Function()
	{
		TempCount6=TempCount6+1;
		Image5.gameObject.SetActive(false);
		Image6.gameObject.SetActive(true);
		TextForImage5.gameObject.SetActive(false);
		TextForImage6.gameObject.SetActive(true);
	}
	void Image7Function()
	{
		TempCount7=TempCount7+1;
		Image6.gameObject.SetActive(false);
		Image7.gameObject.SetActive(true);
		TextForImage6.gameObject.SetActive(false);
		BorderImage.gameObject.SetActive(false);
	}
	void Image8Function()
	{
		BorderImage.gameObject.SetActive(true);
		TempCount8=TempCount8+1;
		Image7.gameObject.SetActive(false);
		Image8.gameObject.SetActive(true);
		TextForImage6.gameObject.SetActive(false);
		TextForImage8.gameObject.SetActive(true);
	}
	void MakeFadeOut()
	{
		BlackImage.gameObject.GetComponent<Animator>().SetInteger("BlackImgFadeValue",1);
	}
	void MakeFadeIn()
	{
		BlackImage.gameObject.GetComponent<Animator>().SetInteger("BlackImgFadeValue",2);
	}
	public void NextPage()
	{
		Application.LoadLevel("Loading");
		Loading.LevelToLoad="Menu";
	}
}
