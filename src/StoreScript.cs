/*
 * Runs the store screen's buttons and its way back out. Escape and the back button both return to
 * the scene chosen by the saved WentToStoreValue. The Buy buttons only play the click sound and
 * log their own name.
 */
using UnityEngine;
using UnityEngine.UI;

public class StoreScript : MonoBehaviour 
{
	public Text[] BuyPrices;

	void Start () 
	{
		for (int i = 0; i < BuyPrices.Length; i++) 
		{
		}
	}
	void Update () 
	{
		if(Input.GetKeyDown(KeyCode.Escape))
		{
			// Value 0 goes to Menu, 1 to CharSel and 2 to CharSetup. A missing key reads as 0. Any
			// other value leaves the scene as it is.
			if(PlayerPrefs.GetInt("WentToStoreValue")==0)
			{
				Application.LoadLevel("Menu");
			}
			else if(PlayerPrefs.GetInt("WentToStoreValue")==1)
			{
				Application.LoadLevel("CharSel");
			}
			else if(PlayerPrefs.GetInt("WentToStoreValue")==2)
			{
				Application.LoadLevel("CharSetup");
			}
		}
	}
	void BackBtnAction()
	{
		if(PlayerPrefs.GetInt("WentToStoreValue")==0)
		{
			Application.LoadLevel("Menu");
		}
		else if(PlayerPrefs.GetInt("WentToStoreValue")==1)
		{
			Application.LoadLevel("CharSel");
		}
		else if(PlayerPrefs.GetInt("WentToStoreValue")==2)
		{
			Application.LoadLevel("CharSetup");
		}
	}
	public void StoreButtonAction(string ButtonClick)
	{
		if (ButtonClick == string.Empty) {
		}
		if (ButtonClick == "BackBtn") {
			// The click sound plays at once, but the scene change is called by name through Invoke
			// half a second later.
			Invoke ("BackBtnAction", 0.5f);
			SoundController.Static.PlayClickSound ();
		}
		if (ButtonClick == "Buy1") {
			SoundController.Static.PlayClickSound ();
			Debug.Log ("Buy1");
		}
		if (ButtonClick == "Buy2") {
			SoundController.Static.PlayClickSound ();
			Debug.Log ("Buy2");
		}
		if (ButtonClick == "Buy3") {
			SoundController.Static.PlayClickSound ();
			Debug.Log ("Buy3");
		}
		if (ButtonClick == "Buy4") {
			SoundController.Static.PlayClickSound ();
			Debug.Log ("Buy4");
		}
		if (ButtonClick == "Buy5") {
			SoundController.Static.PlayClickSound ();
			Debug.Log ("Buy5");
		}
	}
}
