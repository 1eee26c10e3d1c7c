using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Drives the six-train showroom: index is the 1-based train on view, and every array lookup uses
/// index - 1, so arrays must hold at least six entries in train order.
/// </summary>
public class TrainSelection : MonoBehaviour {
	public int index;
	public int SelTrain;	//to save the index of selected train

	public GameObject MyCam ;
	public GameObject StorePanel;
	public GameObject PriceParent;
	
	public Transform[] CamPoses ;

	public AudioSource clickz;

	
	public Image Status;
	public Image Buy;
	public Image Play;	
	public Sprite[] StatusSprites;
	
	public Text PriceText ;
	public Text MoneyAvailText ;
	
	public int[] TrainPrices;
	public GameObject[] AllTrains;
	public GameObject[] AllSpecs;
	public GameObject[] AllTitles;
	
	
	public GameObject Nextbtn	;
	public GameObject Prevbtn	;
	
	public GameObject[] AllButtons;
	
	public OrbitCamera Cam ;
	
	public GameObject ShareToUnlock ;
	
	public GameObject unlockBtn	;
	public GameObject UnlcokTrainsPopup	;

	public GameObject UnlockBuy;
	public GameObject BuyPoupChild;
	public GameObject Particle;
	
	public void Share(){ }
	public void WatchVideo(){ }
	
	void Start () {		
		if(BGSoundManager.instance)
		{
			BGSoundManager.instance.Sources[0].Stop();	
		}

		// Shows the unlock popup only once, the first time this screen opens with UnLockedLevels
		// at exactly 3; the TrainsPopUp key stops it from showing again.
		if(!PlayerPrefs.HasKey("TrainsPopUp") && PlayerPrefs.GetInt("UnLockedLevels")== 3)
		{
			UnlcokTrainsPopup.SetActive(true);
			PlayerPrefs.SetInt("TrainsPopUp",1);
			iTween.ScaleFrom(UnlockBuy,iTween.Hash("x",0.2f,"time",1f,"easetype", iTween.EaseType.easeOutElastic));
			
			iTween.PunchRotation(BuyPoupChild,iTween.Hash("z",3,"time",1.1f,"easetype", iTween.EaseType.easeInOutElastic));

		}
		
		iTween.PunchScale(unlockBtn,iTween.Hash("x",0.4f,"y",0.4f,"time",2f,"looptype", iTween.LoopType.pingPong,"easetype", iTween.EaseType.easeInOutElastic));
		iTween.PunchRotation(unlockBtn,iTween.Hash("z",-10,"time",2f,"looptype", iTween.LoopType.pingPong,"easetype", iTween.EaseType.easeInOutElastic));
		

		for(int i = 0; i< AllButtons.Length;i++)
		{
			iTween.ScaleFrom(AllButtons[i],iTween.Hash("x",0.4f,"time",1f,"easetype", iTween.EaseType.easeOutSine));	
		}
		// Written on every start so train 1 can never read as locked, even after LockAllTrains.
		PlayerPrefs.SetInt("TrainStatus1",1);			//first train is always unlocked
		if(!PlayerPrefs.HasKey("SelTrain"))
			PlayerPrefs.SetInt("SelTrain",1) ;	
			
		// Both fields start from the saved choice; index then moves while browsing, and SelTrain
		// keeps the value read at start.
		index = SelTrain = PlayerPrefs.GetInt("SelTrain") ;	//getting the selected train index
		
		



		CheckLocks();		//check the locks to show if locked or not.

		if(SceneFader.instance)
			SceneFader.instance.FadeIn(true);

		
		MoneyAvailText.text = PlayerPrefs.GetInt("TotalScore").ToString();
		
		
	}
	
	
	
	public void CloseTrainsUnlockPop()
	{	
		clickz.Play();
		UnlcokTrainsPopup.SetActive(false);
	}
	 void Update(){
		if(Input.GetKeyDown(KeyCode.Escape))
		{
		}
		// Train 2 is unlocked by sharing, not coins, so while its share panel is open the locks
		// are re-checked once the unlock is saved.
		if(index == 2 )
		{
		if(ShareToUnlock.activeInHierarchy && PlayerPrefs.GetInt("TrainStatus2") == 1)
		CheckLocks();
	}
	}
	
	void HideAllTrains(){
		for(int i = 0; i< AllTrains.Length;i++)
		{
			AllTrains[i].SetActive(false);									//hide all the trains
			AllSpecs[i].SetActive(false);		
				AllTitles[i].SetActive(false);									//hide all the trains infos
		}
	}
	
	
	
		
	public void BuyTrain(){
		clickz.Play();
		Debug.Log("Buy");
		// Strictly greater, so a player holding exactly the price cannot buy: 500 coins against a
		// 500 price opens the store.
		if(PlayerPrefs.GetInt("TotalScore") > TrainPrices[index - 1])
		{
			
			PlayerPrefs.SetInt("TotalScore",PlayerPrefs.GetInt("TotalScore") -TrainPrices[index - 1] ) ;
			PlayerPrefs.SetInt("TrainStatus" + index,1 ) ;
			

		}
		else
		{
			Debug.Log("BuyinElse");
			Particle.SetActive(false);
			StorePanel.SetActive(true);	
			StorePanel.SendMessage("TweenStore");	
		}
		// Runs on both branches so a new purchase shows Play at once and the coin text refreshes.
		CheckLocks();
	}
	
	
	public void SowStore(){
		clickz.Play();
		Particle.SetActive(false);
		StorePanel.SetActive(true);	
		StorePanel.SendMessage("TweenStore");	
	}
	
	
	
	
	/// <summary>
	/// Stops at 6, the last train; Prev stops at 1.
	/// </summary>
	public void Next()
	{
		clickz.Play();
		if(index < 6)
		{
			index+=1;
			// A tiny random nudge to the orbit camera offset, kept under a thousandth so it is not
			// seen.
			Cam.DiffValue.x += Random.Range(-0.001f,0.001f);
		CheckLocks();
		}
		
	}
	
	
	public void Prev()
	{
		clickz.Play();
		Cam.DiffValue.x += Random.Range(-0.001f,0.001f);
		if(index > 1)
		{
			index-=1;
				
		CheckLocks();
		}
	}
	
	
	
	
	/// <summary>
	/// Refreshes the whole showroom for the current index: replays the spec pop-in, toggles the
	/// arrows at the ends, shows only this train, and picks price and Buy, share panel, or Play.
	/// </summary>
	public void CheckLocks(){
		
		
		// Stops any running tween and resets the scale before ScaleFrom, so quick clicks never
		// build on a half-scaled panel.
		iTween.Stop(AllSpecs[index - 1].gameObject);
		AllSpecs[index - 1].transform.localScale = new Vector3(.8f,.8f,1);
		iTween.ScaleFrom(AllSpecs[index - 1],iTween.Hash("x",0.5f,"time",.5f,"easetype", iTween.EaseType.easeOutSine));	
		
		
		if(index == 1 )
		{
			Prevbtn.SetActive(false);
		}else{
			Prevbtn.SetActive(true);
		}
		if(index == 6 )
		{
			Nextbtn.SetActive(false);
		}else{
			Nextbtn.SetActive(true);
		}
		

		HideAllTrains();
		
		AllTrains[index - 1].SetActive(true);								//show the selected train
		AllSpecs[index - 1].SetActive(true);								//show the selected train infos
		AllTitles[index - 1].SetActive(true);

		ShareToUnlock.SetActive(false);
		
		// A missing TrainStatus key reads as 0, so any train never bought or unlocked shows as
		// locked.
		if(PlayerPrefs.GetInt("TrainStatus" + index ) ==0 )						//this train is locked ?
		{
			// Train 2 has no coin price shown; it uses the share-to-unlock panel instead.
			if(index != 2)
			{
			PriceText.gameObject.SetActive(true);						//show the price of train text
			PriceParent.SetActive(true);
			PriceText.text = TrainPrices[index - 1].ToString();			//show the price of train text value
			Buy.gameObject.SetActive(true);								//show buy button
			Play.gameObject.SetActive(false);							//hide the play button
			}
			else{
				ShareToUnlock.SetActive(true);
				PriceText.gameObject.SetActive(false);						//hide the price of train text
			PriceParent.SetActive(false);
			Buy.gameObject.SetActive(false);
			Play.gameObject.SetActive(false);
			}
			
		}
		else{						//this train is not locked
			PriceText.gameObject.SetActive(false);							//hide the price of train text
			PriceParent.SetActive(false);											
			Buy.gameObject.SetActive(false);								//hide buy button
			Play.gameObject.SetActive(true);								//show the play button
			
		}
		
	
		MoneyAvailText.text = PlayerPrefs.GetInt("TotalScore").ToString();
		
	}
	
	public void Continue()
	{
		clickz.Play();
		// Only an unlocked train can be saved as the selection and driven.
		if(PlayerPrefs.GetInt("TrainStatus" + index ) == 1 )
		{
		PlayerPrefs.SetInt("SelTrain",index) ;
		
			Application.LoadLevel("LevelSelection");
		}
	}
	
	void LockAllTrains(){
		// Starts at 2 so train 1 stays unlocked.
		for(int i = 2 ;i <=6; i++)				//first train is not locked
		{
			PlayerPrefs.SetInt("TrainStatus" + i ,0 ) ;
		}
	}
	
	void UnLockAllTrains(){
		clickz.Play();
		for(int i = 2; i<=6;i++)				//first train is not locked
		{
			PlayerPrefs.SetInt("TrainStatus" + i ,1 ) ;
		}
	}
	
	
	public void BuyAllTrains()
	{
		clickz.Play();
		
	}
}
