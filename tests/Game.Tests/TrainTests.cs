/*
 * Builds a small train level from host commands and checks driving, stations, cameras, junctions
 * and the showroom. Results are read through rigidbody speed, controller fields, active flags and
 * printed lines. Level runs any extra lines first, then loads the scene and creates the objective
 * tables, both trains, Train1's engine, cameras, door and lever, the controller with its timer,
 * two parking spots and the engine collider. Tests reach the controller through its static
 * instance and drive it with clicks, waits, pointer, mouse and trigger commands. Room sets up the
 * train showroom in the same way.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class TrainTests : SceneTest
{
	const string Train = "PlayerTrains/Train1";

	/// <summary>A two-station train level: trains under PlayerTrains, the objective tables, sounds and the controller.</summary>
	static void Level(int level = 1, params string[] before)
	{
		// TotalTime and TotalStops hold one entry per level, so Level2 takes 120 seconds and 3
		// stops. Both trains start inactive, and the level must switch on the one SelTrain names.
		Run(before.Concat(new[] {
			"scene Level" + level, "set SelTrain 1",
			"new Sounds BGSoundManager", "new Objective ObjectivePopUp", "new Fader SceneFader",
			"field Objective.ObjectivePopUp.TotalTime 90,120", "field Objective.ObjectivePopUp.TotalStops 2,3",
			"new " + Train + " TrainSelfControll CamManager TrainSound", "new PlayerTrains/Train2",
			"new " + Train + "/Engine MoveTrain Rigidbody", "new " + Train + "/ActionCam CameraPathAnimator",
			"new " + Train + "/Door TrainDoor", "new " + Train + "/Lever AccelLiver",
			"field " + Train + ".TrainSelfControll.engineRb " + Train + "/Engine",
			"field " + Train + ".CamManager.ActionCam " + Train + "/ActionCam",
			"field " + Train + ".CamManager.ActionCamAnim " + Train + "/ActionCam",
			"field " + Train + "/Sources1.AudioSource.clip Moving",
			"active " + Train + " false", "active PlayerTrains/Train2 false",
			"new Game TrainController Timer", "new Game/DoorButton Image",
			"field Game.TrainController.AccelLiver " + Train + "/Lever", "field Game.TrainController.maxXP 900,900",
			"new Spot1 ParkingSpot", "new Spot2 ParkingSpot", "new EngineCollider" }).ToArray());
	}

	static TrainController Controller => TrainController.instance;
	/// <summary>
	/// Speed is the engine rigidbody's velocity magnitude, so direction plays no part.
	/// </summary>
	static float Speed => Get<Rigidbody>(Train + "/Engine").velocity.magnitude;

	[Fact]
	public void ALevelStartsTheChosenTrainAndItsClockAndFailsWhenTimeRunsOut()
	{
		// Level 2 takes the second entries of the objective lists: 120 seconds and 3 stations.
		Level(2);
		Run("wait 0.5");
		Assert.True(Active(Train) && !Active("PlayerTrains/Train2"));
		Assert.Equal(120, Controller.TotalTime);
		Assert.Equal(3, Controller.TotalStations);
		Assert.False(Controller.GameStarted);
		// The game starts between 0.5 and 1.1 seconds. The clock then reads 1:59 counting down
		// from 120 seconds, and the fade image is off.
		Run("wait 0.6");
		Assert.True(Controller.GameStarted);
		Assert.Equal("1:59", Controller.TimerText.text);
		Assert.False(Active("Fader/FadeImage"));
		// 119 more seconds run the clock out, which fails the level with TimeOut and loads
		// LevelFail.
		Run("wait 119");
		Assert.Equal(Gamestate.LevelFailed, Controller.State);
		Assert.Equal(FailType.TimeOut, Controller.failTyepe);
		Assert.Equal("LoadLevel LevelFail", LastLoad);
	}

	[Fact]
	public void TheTrainDrivesAtFullSpeedOutsideTheDriveViewAndTheReadoutFollows()
	{
		Level();
		// Outside the drive view the train reaches 20 within 3 seconds and has moved 55 to 61
		// units along z. The readout shows 20 in yellow, and the engine source's pitch is 0.6.
		Run("wait 3");
		Assert.Equal(20, Speed, 2);
		Assert.InRange(Obj(Train + "/Engine").transform.position.z, 55, 61);
		Assert.Equal("20", Controller.SpeedText.text);
		Assert.Equal(Color.yellow, Controller.SpeedText.color);
		Assert.Equal(0.6f, TrainSound.instance.Sources[1].pitch);
		Assert.True(Printed("Play Moving"));
		// A speed limit of 15, below the current 20, turns the readout red.
		Run("click Game updateSpeedLimit 15", "wait 0.1");
		Assert.Equal(Color.red, Controller.SpeedText.color);
		Assert.Equal("15", Controller.SpeedLimitText.text);
	}

	[Fact]
	public void EngineSoundFollowsTheSpeedBand()
	{
		// An extra Speeds object is created first. MaxSpeed 100 puts the engine source at pitch 1
		// and volume 0.8, against the 0.6 pitch seen at 20.
		Level(1, "new Speeds");
		Run("field " + Train + ".TrainSelfControll.MaxSpeed 100", "wait 3");
		Assert.Equal(1f, TrainSound.instance.Sources[1].pitch);
		Assert.Equal(0.8f, TrainSound.instance.Sources[1].volume);
		// Calling StationArrived with null stops the moving sound within 1.1 seconds.
		Controller.StationArrived(null);
		Run("wait 1.1");
		Assert.False(TrainSound.instance.Sources[1].isPlaying);
	}

	[Fact]
	public void TheBrakeSlowsTheTrainToAHaltAndTheHornSounds()
	{
		Level();
		// Braking after one second plays clip 1 and zeroes the slider. One second later the speed
		// has fallen from 20 to about 10 while Breaking is still true, and Breaking has cleared
		// 1.1 seconds after that.
		Run("wait 1", "click Game HaltBreak", "wait 1");
		Assert.True(Printed("Play Clips1"));
		Assert.Equal(0, Controller.AccelSlider.value);
		Assert.Equal(10, Speed, 0);
		Assert.True(Controller.Breaking);
		Run("wait 1.1");
		Assert.False(Controller.Breaking);
		Run("click Game HornSound");
		Assert.True(Printed("Play Clips0"));
	}

	[Fact]
	public void AStationStopsTheTrainAndTheDoorsBoardPassengersBeforeItGoesOn()
	{
		Level();
		// Entering Spot1 stops the train at once, counts one station and shows the door button
		// with the first door sprite.
		Run("wait 1", "enter Spot1 EngineCollider", "wait 0.1");
		Assert.Equal(0, Speed);
		Assert.Equal(1, Controller.StationsReached);
		Assert.True(Active("Game/DoorButton"));
		Assert.Same(Controller.DoorSprites[0], Get<Image>("Game/DoorButton").sprite);
		// Opening the door plays its sound and hides the button. 2.1 seconds later the button
		// returns with the second sprite, the door can be closed and the passengers are shown.
		Run("click Game DoorButtonAction");
		Assert.True(Printed("Play DoorOpenSound") && Get<TrainDoor>(Train + "/Door").DoorAnim.GetBool("Open"));
		Assert.False(Active("Game/DoorButton"));
		Run("wait 2.1");
		Assert.True(Controller.DoorCanbeClosed && Active("Game/DoorButton") && Active(Train + "/Door/Passengers"));
		Assert.Same(Controller.DoorSprites[1], Get<Image>("Game/DoorButton").sprite);
		// After the door closes the train is still at rest at 0.5 seconds. At 1.1 seconds the
		// message says more passengers are waiting, and 0.1 seconds later the train is back near
		// 20.
		Run("click Game DoorButtonAction", "wait 0.5");
		Assert.True(Printed("Play DoorCloseSound") && !Get<TrainDoor>(Train + "/Door").DoorAnim.GetBool("Open"));
		Assert.Equal(0, Speed);
		Run("wait 0.6");
		Assert.Equal("More Passengers are waiting", Controller.msgText.text);
		Run("wait 0.1");
		Assert.Equal(20, Speed, 1);
	}

	[Fact]
	public void TheLastStationPlaysTheActionCameraAndCompletesTheLevelWithStars()
	{
		Level();
		Run("wait 1");
		// StationsReached is set to 1, so Spot2 counts as the second and last of the two stops.
		Controller.StationsReached = 1;
		// updateXP 650 supplies the XP behind the star count. Reaching the last station prints
		// Level Finished, plays the action camera, hides Spot2 and stops the train.
		Run("click Game updateXP 650", "enter Spot2 EngineCollider", "wait 0.1");
		Assert.True(Printed("Level Finished"));
		Assert.Equal(Gamestate.LevelCompleted, Controller.State);
		Assert.True(Active(Train + "/ActionCam") && Get<CameraPathAnimator>(Train + "/ActionCam").Playing);
		Assert.False(Active("Spot2"));
		Assert.Equal(0, Speed);
		// StationsReached reads 2 afterwards. LevelComplete loads between 4.8 and 5.0 seconds,
		// with 2 stars for 650 out of a maxXP of 900.
		Run("enter Spot1 EngineCollider", "wait 4.8");
		Assert.Equal(2, Controller.StationsReached);
		Assert.Null(LastLoad);
		Run("wait 0.2");
		Assert.Equal(2, Controller.LevelStars);
		Assert.Equal("LoadLevel LevelComplete", LastLoad);
	}

	[Fact]
	public void TheCameraButtonStepsThroughTheViewsAndTheDriveViewHandsOverTheLever()
	{
		Level();
		// One press moves to DriveView, which switches to Cams2, hides the on-screen controls and
		// enables the lever.
		Run("wait 0.1", "click Game UpdateCamIndex", "wait 0.1");
		Assert.Equal(CamView.DriveView, Controller.CurCamView);
		Assert.Same(Controller.allCamSprites[0], Controller.CamBtn.sprite);
		Assert.True(Active(Train + "/Cams2") && !Active(Train + "/Cams1"));
		Assert.False(Active("Game/UIControlles"));
		Assert.True(Controller.AccelLiver.enabled);
		// Dragging the lever from y 360 to 270 sets Accel to 0.5, and one second later the speed
		// is about 10, half the full 20.
		Run("mouse down 600 360 " + Train + "/Lever", "wait 0.02", "mouse held 600 270", "wait 1");
		Assert.Equal(0.5f, Controller.Accel, 2);
		Assert.Equal(10, Speed, 1);
		// cabinView brings the controls back, disables the lever and resets Accel to 1. A third
		// press reaches FreeOrbit.
		Run("click Game UpdateCamIndex", "wait 0.1");
		Assert.Equal(CamView.cabinView, Controller.CurCamView);
		Assert.Same(Controller.allCamSprites[1], Controller.CamBtn.sprite);
		Assert.True(Active("Game/UIControlles") && !Controller.AccelLiver.enabled);
		Assert.Equal(1, Controller.Accel);
		Run("click Game UpdateCamIndex");
		Assert.Equal(CamView.FreeOrbit, Controller.CurCamView);
	}

	[Fact]
	public void StationZonesLockTheDriveViewAndSpotTriggersShowTheSpotCamera()
	{
		// A StationTrigger zone and an enabled SpotCameraTrigger are added ahead of the level.
		Level(1, "new Zone StationTrigger", "new Spot SpotCameraTrigger", "field Spot.SpotCameraTrigger.enable true");
		// The trigger's Spot child is placed at (3, 4, 5) so the spot camera's position can be
		// checked.
		Obj("Spot/Spot").transform.position = new Vector3(3, 4, 5);
		// Inside the zone the view is held in DriveView and the camera button stays hidden until
		// the engine leaves.
		Run("wait 0.1", "enter Zone EngineCollider");
		Assert.Equal(CamView.DriveView, Controller.CurCamView);
		Assert.False(Active("Game/CamButton"));
		Run("exit Zone EngineCollider");
		Assert.True(Active("Game/CamButton"));
		Run("enter Spot EngineCollider");
		Assert.True(Active("Game/SpotCam"));
		Near(new Vector3(3, 4, 5), Controller.SpotCam.transform.position);
		Assert.False(Active(Train + "/Cams2"));
	}

	[Fact]
	public void PauseFreezesTheLevelAndTheExitsLoadTheirScenes()
	{
		Level();
		// While paused the engine's z stays fixed for a second and the pause panel shows. After
		// unpausing, the engine moves on.
		Run("wait 1", "click Game PauseGame true");
		float z = Obj(Train + "/Engine").transform.position.z;
		Run("wait 1");
		Assert.Equal(z, Obj(Train + "/Engine").transform.position.z);
		Assert.Equal(Gamestate.Paused, Controller.State);
		Assert.True(Active("Game/PausePanel"));
		Run("click Game PauseGame false", "wait 1");
		Assert.True(Obj(Train + "/Engine").transform.position.z > z);
		// RestartLevel reloads Level1 and Replay goes through Loading. Exit from a paused game
		// loads Menu with timeScale back at 1.
		Run("click Game RestartLevel");
		Assert.Equal("LoadLevel Level1", LastLoad);
		Run("click Game Replay");
		Assert.Equal("LoadLevel Loading", LastLoad);
		Run("click Game PauseGame true", "click Game Exit");
		Assert.Equal("LoadLevel Menu", LastLoad);
		Assert.Equal(1, Time.timeScale);
	}

	[Fact]
	public void ASavePointRestartPutsAFreshTrainThere()
	{
		Level();
		// The save point sits 500 units along z, so the new train's engine can be told apart from
		// the old one.
		Obj("Game/SavePoint").transform.position = new Vector3(0, 0, 500);
		Run("wait 2", "click Game StartFromSavePoint", "wait 0.1");
		// StartFromSavePoint creates a new train and deactivates the old one. The controller's
		// Scon then points at the new train's TrainSelfControll, and its engine is at z 500 to
		// 503.
		GameObject fresh = Controller.TrainOnTrack;
		Assert.NotSame(Obj(Train), fresh);
		Assert.False(Active(Train));
		Assert.True(fresh.activeInHierarchy);
		Assert.Same(fresh.GetComponent<TrainSelfControll>(), Controller.Scon);
		Assert.InRange(fresh.transform.Find("Engine").position.z, 500, 503);
		Assert.False(Active("Game/SavePannel"));
	}

	[Fact]
	public void JunctionLeversPickABranchAndOnlyItsCollidersStayOn()
	{
		// Both branch rails get colliders, and DefaultLeft starts the junction on the left, so
		// only the left collider is on at first.
		Level(1, "new Junction TurnManager", "new Junction/LeftTrack/Rail BoxCollider", "new Junction/RightTrack/Rail BoxCollider",
			"new Stick TurnLiver", "field Junction.TurnManager.DefaultLeft true");
		Run("wait 0.1");
		Assert.True(Get<BoxCollider>("Junction/LeftTrack/Rail").enabled && !Get<BoxCollider>("Junction/RightTrack/Rail").enabled);
		// Dragging the stick 60 pixels to the right selects the right turn and leaves the stick at
		// a z angle of 320.
		Run("mouse down 640 300 Stick", "wait 0.02", "mouse held 700 300", "wait 0.02", "mouse up 700 300", "wait 0.05");
		Assert.True(Controller.RightTurn && !Controller.LeftTurn);
		Assert.Equal(320, Obj("Stick").transform.localEulerAngles.z, 1);
		// The colliders switch to the chosen branch only when the engine stays in the junction
		// trigger.
		Run("stay Junction EngineCollider");
		Assert.True(!Get<BoxCollider>("Junction/LeftTrack/Rail").enabled && Get<BoxCollider>("Junction/RightTrack/Rail").enabled);
	}

	[Fact]
	public void TheTouchSliderTurnsByTheSideItIsDraggedToAndResetsOnRelease()
	{
		// Level 2 gets a touch slider on its own canvas and a TurnHelpTrigger. CanShowHelp is set
		// so the help can appear.
		Level(2, "new Slide TurnSlider Canvas");
		Run("field Slide.TurnSlider.canvas Slide", "new Help TurnHelpTrigger", "field " + Train + ".TrainSelfControll.CanShowHelp true", "wait 0.1",
			"pointer Slide down 0 0", "touch 0 -300 200 moved", "wait 0.05");
		// A touch moved to x -300 turns left and puts the thumb at x -50. A move to 900 leaves the
		// turn on left, and a move to 300 turns right.
		Assert.True(Controller.LeftTurn);
		Assert.Equal(-50, Obj("Slide/Thumb").transform.position.x, 1);
		Run("touch 0 900 200 moved", "wait 0.05");
		Assert.True(Controller.LeftTurn);
		Run("touch 0 300 200 moved", "wait 0.05");
		Assert.True(Controller.RightTurn);
		// Releasing the pointer clears both turns.
		Run("pointer Slide up 0 0");
		Assert.False(Controller.LeftTurn || Controller.RightTurn);
		Run("enter Help EngineCollider");
		Assert.True(Active(Train + "/TurnHelp"));
	}

	[Fact]
	public void TheSpeedometerNeedleAndNumberFollowTheSpeed()
	{
		// The dial's max is 240. MaxSpeed 40 gives 40 after 3 seconds, with the readout at 40,
		// rotValue at 240 and the needle's local z at 120.
		Level(1, "new Dial SpeedometerUI RectTransform", "field Dial.SpeedometerUI.max 240");
		Run("field " + Train + ".TrainSelfControll.MaxSpeed 40", "wait 3");
		SpeedometerUI dial = Get<SpeedometerUI>("Dial");
		Assert.Equal("40", dial.SpeedText.text);
		Assert.Equal(240, dial.rotValue, 1);
		Assert.Equal(120, Obj("Dial").transform.localEulerAngles.z, 0);
		// A second of braking brings the speed to about 30 and rotValue to about 180, so rotValue
		// comes out at six times the speed in both cases.
		Run("click Game HaltBreak", "wait 1");
		Assert.InRange(int.Parse(dial.SpeedText.text), 29, 31);
		Assert.InRange(dial.rotValue, 174, 186);
	}

	const string Showroom = "new Show TrainSelection";

	/// <summary>
	/// Room runs any extra lines, then places the orbit camera and the showroom with prices for six
	/// trains.
	/// </summary>
	static void Room(params string[] before) =>
		Run(before.Concat(new[] { "new ShowCam OrbitCamera", Showroom, "field Show.TrainSelection.Cam ShowCam",
			"field Show.TrainSelection.TrainPrices 0,1000,3000,5000,8000,10000", "wait 0.1" }).ToArray());

	[Fact]
	public void TheShowroomStepsThroughSixTrainsWithTheirPricesOrPlay()
	{
		// With SelTrain 1 the showroom opens at index 1, showing AllTrains0 and Play with no Prev
		// button.
		Room("set SelTrain 1");
		Assert.True(Active("Show/AllTrains0") && !Active("Show/AllTrains1") && !Active("Show/Prevbtn"));
		Assert.True(Active("Show/Play") && !Active("Show/Buy"));
		// Train 2 shows ShareToUnlock, and its specs have scaled to 0.8 within 0.6 seconds.
		Run("click Show Next", "wait 0.6");
		Assert.True(Active("Show/ShareToUnlock") && !Active("Show/Buy"));
		Assert.Equal(0.8f, Obj("Show/AllSpecs1").transform.localScale.x, 3);
		// Setting TrainStatus2 while running swaps ShareToUnlock for Play within 0.1 seconds.
		Run("set TrainStatus2 1", "wait 0.1");
		Assert.True(Active("Show/Play") && !Active("Show/ShareToUnlock"));
		// Index 3 shows Buy with 3000, the third price.
		Run("click Show Next");
		Assert.True(Active("Show/Buy") && !Active("Show/Play"));
		Assert.Equal("3000", Get<TrainSelection>("Show").PriceText.text);
		// Five more Nexts from index 3 stop at 6, where Next hides. Seven Prevs then stop at 1.
		for (int i = 0; i < 5; i++) Run("click Show Next");
		Assert.Equal(6, Get<TrainSelection>("Show").index);
		Assert.True(Active("Show/AllTrains5") && !Active("Show/Nextbtn"));
		for (int i = 0; i < 7; i++) Run("click Show Prev");
		Assert.Equal(1, Get<TrainSelection>("Show").index);
	}

	[Fact]
	public void BuyingATrainNeedsMoreCoinsThanItsPriceAndContinueTakesAnUnlockedOne()
	{
		// With 3 levels unlocked and 3000 coins the unlock popup shows, and TrainsPopUp is saved
		// as 1.
		Room("set TotalScore 3000", "set UnLockedLevels 3");
		Assert.True(Active("Show/UnlcokTrainsPopup"));
		Assert.Equal(1, Pref("TrainsPopUp"));
		// Coins equal to the 3000 price are not enough: the status stays 0 and the store panel
		// opens. Continue on a locked train loads nothing.
		Run("click Show Next", "click Show Next", "click Show BuyTrain");
		Assert.Equal(0, Pref("TrainStatus3"));
		Assert.True(Active("Show/StorePanel"));
		Run("click Show Continue");
		Assert.Null(LastLoad);
		// With 3001 coins the purchase succeeds and leaves 1 coin. Continue then saves SelTrain 3
		// and loads LevelSelection.
		PlayerPrefs.SetInt("TotalScore", 3001);
		Run("click Show BuyTrain");
		Assert.Equal(1, Pref("TrainStatus3"));
		Assert.Equal(1, Pref("TotalScore"));
		Assert.Equal("1", Get<TrainSelection>("Show").MoneyAvailText.text);
		Run("click Show Continue");
		Assert.Equal(3, Pref("SelTrain"));
		Assert.Equal("LoadLevel LevelSelection", LastLoad);
	}
}
