/*
 * Pops a pack offer in and handles its buttons. The background scales up from zero with an elastic
 * ease over one second, and then the buy, close and discount objects appear. UI buttons call
 * ButtonActions with a string to close the popup or log a purchase.
 */
using UnityEngine;
using UnityEngine.UI;

public class FreshCrewPackScript : MonoBehaviour {

	public GameObject BgImage;
	public GameObject BuyBtn ;

	public GameObject CloseBtn ;

	public GameObject DiscountImage ;

	public GameObject FreshCrewPack ;

	public Text BuyPrices ;

	public bool isFreshCrew;

	// Use this for initialization
	void Start ()
	{

		 // ScaleFrom animates from x and y at 0 up to the object's current scale.
		 iTween.ScaleFrom (BgImage.gameObject , iTween.Hash ("x", 0f, "y", 0, "time", 1 ,"easeType" , iTween.EaseType.easeOutElastic));
		Invoke ("MakeBtnsTrue",1.1f);
	}
	void MakeBtnsTrue(){
		// Runs 0.1 s after the scale-in ends. Each reference is checked, so an unassigned object
		// is skipped.
		if (BuyBtn) {
			BuyBtn.gameObject.SetActive (true);
		}
		if (CloseBtn) {
			CloseBtn.gameObject.SetActive (true);
		}
		
		if (DiscountImage) {
			DiscountImage.gameObject.SetActive (true);
		}

	}

	public void ButtonActions (string Btn)
	{
		if (Btn == "Close") {
			FreshCrewPack.gameObject.SetActive (false);
		}
		if (Btn == "Buy") {
			print ("Buyy");
		}

		if (Btn == "Buy1") {
			print ("Buyy1");
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
