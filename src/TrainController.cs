/*
 * Runs one level as a scene-wide singleton that other scripts reach through instance. Awake reads
 * the level number from the scene name and looks up its time limit and station count. It then
 * activates the chosen train and copies it for save-point restarts before starting the Timer.
 * Camera, door, XP, speed-limit and station calls all come through here. Arrivals count toward
 * TotalStations, and the last one schedules the star rating and the completion scene. Several help
 * screens pause the game by setting timeScale to 0.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityStandardAssets.ImageEffects;
using UnityEngine.UI;

public class TrainController : MonoBehaviour {

	public float Accel;
	public bool	Breaking;
	public static TrainController instance;
	public Slider	AccelSlider;
	public AccelLiver AccelLiver;
	public CamView CurCamView;
	public Transform[] CamPoses;
	public int TotalTime = 1000;
	public static bool mouseOverUI = false;
	public GameObject TrainOnTrack;
	public GameObject UIControlles;
	public GameObject ButtonsPanel;
	public GameObject HUD;
	public GameObject DoorButton;
	public bool inAction = false;
	public bool DoorCanbeClosed;
	public GameObject CamButton;
	
	public bool LeftTurn;
	public bool RightTurn;
	
	public Text SpeedLimitText;
	public Text XPText;
	public Text SpeedText;
	public Text TimerText;
	public Text msgText;
	public GameObject CanvasRef;        
	public int curSpeedLimit;
	public int TotalXP;
	public int Speed;

	public int LevelStars;
	/// <summary>
	/// XP needed for full marks per level, indexed by CurLevel-1; a third of it earns each star.
	/// </summary>
	public int[] maxXP;
	public int CurLevel = 0;

	public int TotalStations = 0;
	public int StationsReached = 0;
	public TrainSelfControll Scon;
	public CamManager CManager;

	public GameObject PausePanel;
	public Gamestate State;
	public FailType failTyepe;

	public GameObject SpotCam;
	public GameObject[] TurnIndicators;
	public Sprite[] allCamSprites; 
	public Image CamBtn;
	public bool soundingHorn;
	public GameObject[] Trains;
	public int SelectedTrain = 1;

	public int time = 0;
	public bool TrainStarted = false;
	public GameObject AccelHelp;
	public GameObject SwipeHelp;
	public GameObject BrakeHelp;
	public GameObject TurnHelp;
	public GameObject CameraHelp;
	public GameObject DoorHelp1;
	public GameObject DoorHelp2;
	public GameObject Combo1;
	public GameObject Combo2;
	public GameObject HornXP;
	public GameObject SignalHelpr;

	GameObject TrainsPaarent;

	public Sprite[] DoorSprites;

	/// <summary>
	/// One-based index from PlayerPrefs, so a value of n selects Trains[n-1].
	/// </summary>
	private int SelTrain;
	public GameObject SavePannel;
	public Transform SavePoint;
	/// <summary>
	/// The copy made in Awake; StartFromSavePoint clones it again for each restart.
	/// </summary>
	GameObject BackUpTrain;
	public bool GameStarted;

	void Awake(){
		UIControlles.SetActive(false);
		// Trains are collected in hierarchy order of the "PlayerTrains" children, and that order
		// defines the SelTrain numbering.
		TrainsPaarent = GameObject.Find("PlayerTrains");
		Trains = new GameObject[TrainsPaarent.transform.childCount];
		for(int i=0; i < Trains.Length; i++)
		{
			Trains[i] = TrainsPaarent.transform.GetChild(i).gameObject;
		}
		if(BGSoundManager.instance){
			BGSoundManager.instance.Sources[0].Stop();
		}

		CurCamView = CamView.FreeOrbit;

		if(SceneFader.instance){
			SceneFader.instance.FadeIn(true);
		}

		// CurLevel is one-based; the ObjectivePopUp tables are indexed at CurLevel-1.
		CurLevel = AssignCurLevel();
		TotalTime = ObjectivePopUp.instance.TotalTime[CurLevel-1];
		TotalStations = ObjectivePopUp.instance.TotalStops[CurLevel-1];
		Time.timeScale = 1;
		soundingHorn = false;
		instance = this;

		SelTrain = PlayerPrefs.GetInt("SelTrain");
		TrainOnTrack = Trains[SelTrain-1];
		// The copy is taken before this train is activated, so later clones start from the train's
		// scene state.
		BackUpTrain = Instantiate(TrainOnTrack);
		
		Trains[SelTrain-1].SetActive(true);
		State = Gamestate.Active;
		DoorCanbeClosed = false;
		instance = this;
		Scon = TrainOnTrack.GetComponent<TrainSelfControll>();
		CManager = TrainOnTrack.GetComponent<CamManager>();
	
		GetComponent<Timer>().startTimer(TotalTime);

		// GameStarted turns true one second (scaled time) after Awake.
		Invoke("StartTest",1.0f);

	}

	public void StartTest(){
		GameStarted = true;
	}

	public void indicateTurn(bool isLeft)
	{
		if (isLeft)
		{
			TurnIndicators[0].SetActive(true);
		}
		else
		{
			TurnIndicators[1].SetActive(true);
		}
		// Invoke uses scaled time, so while timeScale is 0 the indicator stays visible.
		Invoke("hideIndicators", 4);
	}

	public void hideIndicators()
	{
		TurnIndicators[0].SetActive(false);
		TurnIndicators[1].SetActive(false);
	}

	public void ShowBrakeHelp(){
		// Outside the drive view, the game freezes here until something sets timeScale back, such
		// as PauseGame(false) or Replay.
		if(CurCamView != CamView.DriveView){
		
			Time.timeScale = 0;
			BrakeHelp.SetActive(true);
		}
	}
	
	public void ShowCamHelp(){
		CameraHelp.SetActive(true);
	}

	public void ShowHornHelp(){
	}

	public void ShowSwipeHelp(){
		if(CurCamView != CamView.DriveView){
			SwipeHelp.SetActive(true);
		}
	}

	public void HornXPHelp(){
		Time.timeScale = 0;
		HornXP.SetActive(true);
	}

	public void SignalHelp(){
		Debug.Log("Signal Help");
		SignalHelpr.SetActive(true);
		Time.timeScale = 0;
	}
	
	public void ShowTurnHelp(){
		if(CurCamView != CamView.DriveView){
			Time.timeScale = 0;
			TurnHelp.SetActive(true);
		}
	}

	public void HideOtherHelps()
	{
		SwipeHelp.SetActive(false);
		AccelHelp.SetActive(false);
	}
	
	void Start() {
		LevelStars = 0;
		TotalXP = 0;
		curSpeedLimit = 50;
		
		
		XPText.text = TotalXP.ToString();
		SpeedLimitText.text = curSpeedLimit.ToString();
		mouseOverUI = false;
		
		if(CurLevel == 1){
			Scon.AccelHelper3D(true);
		}
		
		SpotCam.SetActive(false);
	}

	private int AssignCurLevel()
	{
		// Everything after the first five characters of the scene name is parsed as the level
		// number; int.Parse throws if that remainder is not an integer.
		return int.Parse (Application.loadedLevelName.Substring(5));
	} 

	
	public void ShowUI(){
		HUD.SetActive(true);
	}
	
	public void HideUI(){
		HUD.SetActive(false);
	}
	
	void Update() {

		// Outside the drive view, Accel is forced to 1 every frame.
		if(CurCamView == CamView.DriveView){
			AccelLiver.enabled = true;
		}else{
			Accel = 1;
		}
	}
	
	public void updateXP(int xp){
		
		// A floor of 0 stops penalties from making the total negative; the upper bound is the sum
		// itself, so there is no ceiling. Example: 20 plus -50 gives 0.
		TotalXP = Mathf.Clamp(TotalXP+xp,0,TotalXP+xp);
		
		XPText.text = TotalXP.ToString();
	}
	
	void LateUpdate() {
	
		// Reads the static TrainSelfControll instance rather than Scon.
		Speed = (int)TrainSelfControll.instance.CurSpeed;

		// Within 2 of the maximum, the readout snaps to the maximum; for example, 98 of 100 shows
		// 100.
		if(Speed >= (int)TrainSelfControll.instance.MaxSpeed - 2){
			Speed = (int)TrainSelfControll.instance.MaxSpeed;
		}

		SpeedText.text = Speed.ToString();
		
		if(Speed > curSpeedLimit)
			SpeedText.color = Color.red;
		else
			SpeedText.color = Color.yellow;
	}
	
	public void updateSpeedLimit(int limit){
		
		curSpeedLimit = limit;
		
		SpeedLimitText.text = curSpeedLimit.ToString();
	}

	public void BreakSound(){
	}

	public void StopBreakSound(){
		if(BGSoundManager.instance){
			BGSoundManager.instance.Sources[1].Stop();
		}
	
		
	}

	public void HaltBreak(){
		if(BGSoundManager.instance){
			BGSoundManager.instance.PlaySound(1);
		}
		AccelSlider.value = 0;
		Breaking = true;
	}

	public void HornSound(){
		if(BGSoundManager.instance){
			BGSoundManager.instance.PlaySound(0);
		}
	}

	public void HornAction(bool hold)
	{
		if(hold){
			soundingHorn = true;
		}else{
			soundingHorn = false;
		}
	}
	
	
	public void LockCam(){
		
		CamButton.SetActive(false);
		if(CurCamView != CamView.DriveView)
		{
			CurCamView = CamView.DriveView;
			TrainOnTrack.SendMessage("SetCam");
		}
	}
	
	public void UnlockCam(){
		CamButton.SetActive(true);
	}
	
	public void UpdateCamIndex(){
		// Ignored while paused.
		if(Time.timeScale > 0){
			
			
			// Steps to the next view in enum order and wraps to cabinView after DriveView.
			if(CurCamView<CamView.DriveView)
			CurCamView = CurCamView + 1;
			else
				CurCamView = CamView.cabinView;
			
			
			// The sprite index runs one ahead of the current view and wraps to 0 at DriveView.
			if(CurCamView<CamView.DriveView)
				CamBtn.sprite = allCamSprites[(int)CurCamView + 1];
			else
				CamBtn.sprite = allCamSprites[0];
			
			TrainOnTrack.SendMessage("SetCam");
			
			// The drive view hides the on-screen controls and moves the lever; the other views
			// show them and sync the slider to Accel.
			if(CurCamView == CamView.DriveView)
			{
				TrainOnTrack.BroadcastMessage("RepositionLiver");
				UIControlles.SetActive(false);
			}else{
				AccelLiver.enabled = false;
				UIControlles.SetActive(true);
				AccelSlider.value = Accel;
			}
		}
	}
	
	public void StationArrived(ParkingSpot Spot){

		// Arrivals while inAction is set are ignored; it is set by the final-station and
		// BeforeFinalStation sequences and cleared in FinishAction.
		if(!inAction){
			Accel = 0;
			Breaking = true;
			TrainOnTrack.BroadcastMessage("FreezTrain");
			
			StationsReached++;
			// Example: with TotalStations 3, the third counted arrival completes the level, and
			// LevelCompleted runs 5 s later in scaled time.
			if(StationsReached >= TotalStations){
				
				State = Gamestate.LevelCompleted;
				Debug.Log("Level Finished");
				Invoke("LevelCompleted",5.0f);
				CamManager.instance.ActionCamAnim[0].Seek(0.0f);
				CamManager.instance.ActionCamAnim[0].Play();
				CamManager.instance.DropAction();
				inAction = true;
				
				Spot.gameObject.SetActive(false);
				BGSoundManager.instance.StopAreaRRSound();
			}
			
		}
	}

	void BeforeFinalStation(){
		// Plays the same action camera as the final station but with the pickup action, and blocks
		// arrivals until FinishAction.
		CamManager.instance.ActionCamAnim[0].Seek(0.0f);
		CamManager.instance.ActionCamAnim[0].Play();
		CamManager.instance.PickupAction();
		inAction = true;
	}

	public void LevelCompleted()
	{
		// Integer division: with maxXP 900 each star costs 300, so 650 XP gives 2 stars and 1300
		// XP gives 4, clamped to 3.
		LevelStars = Mathf.Clamp(TotalXP/(maxXP[CurLevel-1]/3),0 ,3);
		Debug.Log("Stars" + LevelStars + "xp" + TotalXP);
		Application.LoadLevel("LevelComplete");
	}

	public void RestartLevel(){
		Application.LoadLevel(Application.loadedLevel);
	}

	void DoorHelp(bool open){
		if(open){
			DoorHelp1.SetActive(true);
		}else{
			DoorHelp1.SetActive(false);
			DoorHelp2.SetActive(true);
		}
	}
	
	public void ShowDoorButton(){
		// Only the first station of level 1 shows the door tutorial: the first hint for opening,
		// the second for closing.
		if(CurLevel == 1 && StationsReached ==0){
			if(!DoorCanbeClosed)
				DoorHelp(true);
			else
				DoorHelp(false);
		}

		// The button only reappears while stations remain.
		if(StationsReached<TotalStations)
			DoorButton.SetActive(true);

		if(!DoorCanbeClosed)
		{
			DoorButton.GetComponent<Image>().sprite = DoorSprites[0];
		}
		else
		{
			DoorButton.GetComponent<Image>().sprite = DoorSprites[1];
		}


	}
	
	public void HideDoorButton(){
		DoorButton.SetActive(false);
	}
	
	public void DoorButtonAction(){
		if(CurLevel == 1){
			DoorHelp1.SetActive(false);
			DoorHelp2.SetActive(false);
		}
		Debug.Log("Doooor");
		// Closing plays the sound, hides the button and clears the flag, then resumes driving
		// through FinishAction after 1 s and the area sound after 2 s. Opening also leaves the
		// flag false, so the close sprite needs something else to set it true.
		if(DoorCanbeClosed){
			BGSoundManager.instance.PlayDoorCloseSound();
			TrainOnTrack.SendMessage("CloseAllDoors");
			
			HideDoorButton();
			DoorCanbeClosed = false;
			Invoke("FinishAction",1.0f);
			Invoke("PlayPlayAreaRrSound", 2);
		}else{
			BGSoundManager.instance.PlayDoorOpenSound();
			TrainOnTrack.SendMessage("OpenAllDoors");
			DoorCanbeClosed = false;
			HideDoorButton();
		}
	}

	void PlayPlayAreaRrSound(){
		BGSoundManager.instance.PlayAreaRRSound();
	}
	
	public void FinishAction()
	{
		Debug.Log("FinishAction");
		// TrainStarted is never set back to false in this class, so the moving sound starts only
		// on the first departure; later coroutines end at once.
		StartCoroutine(CheckForTrainStart());
		inAction = false;
		UIControlles.SetActive(true);
		ShowUI();
		TrainOnTrack.SendMessage("SetCam");
		TrainOnTrack.BroadcastMessage("unFreezTrain");
		TrainOnTrack.SendMessage("FinishAction");
		
		// Same view-dependent control setup as UpdateCamIndex, so the controls match the current
		// view after the doors close.
		if(CurCamView == CamView.DriveView)
		{
			TrainOnTrack.BroadcastMessage("RepositionLiver");
			UIControlles.SetActive(false);
		}else{
			AccelLiver.enabled = false;
			UIControlles.SetActive(true);
			AccelSlider.value = Accel;
		}

		if(CurLevel == 1){
			Invoke("ShowHelp" ,1);
		}

		// The message appears only between intermediate stations, not before the first or after
		// the last.
		if(StationsReached != 0 && StationsReached < TotalStations){
			ShowMsg("More Passengers are waiting", false);
		}
	} 

	public void ShowHelp(){
		AccelHelp.SetActive(true);
	}

	IEnumerator CheckForTrainStart(){

		while(!TrainStarted){
			if(Accel>0){
				TrainStarted = true;
				TrainSound.instance.StartMovingSound();
				AccelHelp.SetActive(false);
			}
			yield return null;
		}

	}
	
	public void turnLeft(bool isLeft)
	{
		if (isLeft)
		{
			LeftTurn = true;
			RightTurn = false;
		}
		else
		{
			LeftTurn = false;
			RightTurn = true;
		}
	}
	
	public void resetTurns()
	{
		LeftTurn = false;
		RightTurn = false;
	}

	public void ShowMsg(string text, bool isNegative)
	{
		// Each message restarts at the canvas position and rises 30 units over 1 s; hideMsg at 1.1
		// s stops any tween still running.
		msgText.transform.position = CanvasRef.transform.position;
		msgText.text = text;
		msgText.color = isNegative ? Color.red : Color.white;
		msgText.gameObject.SetActive(true);
		Debug.Log("ShowMsg");
		iTween.MoveTo(msgText.gameObject, iTween.Hash("y", CanvasRef.transform.position.y + 30, "time", 1f, "easetype", iTween.EaseType.easeInOutSine));
		Invoke("hideMsg", 1.1f);
	}
	private void hideMsg()
	{
		iTween.Stop(msgText.gameObject);
		msgText.gameObject.SetActive(false);
		Debug.Log("HideMsg");
	}

	public void PauseGame(bool pause){
	
		// State and timeScale always change together, so Gamestate.Paused matches a frozen game.
		if(pause){
			PausePanel.SetActive(true);
			Time.timeScale = 0;
			State = Gamestate.Paused;
		}else{
			PausePanel.SetActive(false);
			Time.timeScale = 1;
			State = Gamestate.Active;
		}
	}

	public void Replay(){
		Time.timeScale = 1;
		Application.LoadLevel("Loading");
	}
	public void Exit(){
		Time.timeScale = 1;
		Application.LoadLevel("Menu");
	}

	public void StartFromSavePoint(){
		Debug.Log ("SavePoint");
		// The old train is only deactivated, and the new clone replaces it. Scon and CManager are
		// refreshed so later calls reach the new train.
		TrainOnTrack.SetActive(false);
		TrainOnTrack = Instantiate(BackUpTrain);
		Scon = TrainOnTrack.GetComponent<TrainSelfControll>();
		CManager = TrainOnTrack.GetComponent<CamManager>();
		TrainOnTrack.transform.position = SavePoint.transform.position;
		TrainOnTrack.transform.rotation = SavePoint.transform.rotation;
		TrainOnTrack.SetActive(true);
		Time.timeScale = 1;
		// Only the first object named ActionCamera is found and hidden.
		if(GameObject.Find("ActionCamera")){
			GameObject.Find("ActionCamera").SetActive(false);
		}
		SavePannel.SetActive(false);

	}

	public void Crashed(){
		// These fail paths set only failTyepe before loading LevelFail; unlike Timer's timeout,
		// they leave State unchanged.
		failTyepe = FailType.Crashed;
		Application.LoadLevel("LevelFail");
	}
	public void TimeOut(){
		failTyepe = FailType.TimeOut;
		Application.LoadLevel("LevelFail");
	}
	public void WrongStation(){
		failTyepe = FailType.WrongStation;
		Application.LoadLevel("LevelFail");
	}
}
