/*
 * Scene tests for the game's helper behaviours. Each test builds a small object tree with
 * SceneTest's Run steps and lets simulated time pass with wait steps. It then checks which objects
 * are active, stored prefs read with Pref, static fields such as NewTouch.InputVector and
 * CamMovementControl.offset, and log lines found with Printed. Successive Run calls continue one
 * timeline, so an assertion placed between two waits checks the state at that moment. Objects are
 * often set inactive before the first wait, so an active result proves the component switched them
 * on.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class HelperTests : SceneTest
{
	[Fact]
	public void SavedPropsOfTheSelectedCharacterAreWorn()
	{
		// The selected character is 2, so only player 2's saved hat number 3 should show, as
		// Hats2. Player 1's mask number 1 would be Masks0, which stays off because player 1 is not
		// selected. Both objects start inactive, so the assertion proves the component turned one
		// on.
		Run("set SelectedChar 2", "set Player2SelectedHatNo 3", "set Player1SelectedMaskNo 1", "new Props ActivatingProps",
			"active Props/Hats2 false", "active Props/Masks0 false", "wait 0.1");
		Assert.True(Active("Props/Hats2"));
		Assert.False(Active("Props/Masks0"));
	}

	[Fact]
	public void TaskPopupClosesThenTheFirstLevelPausesForItsStartingHelp()
	{
		Run("scene Level1", Sound, "new Tasks TaskManager", "field Tasks.TaskManager.ShowTask true", "active Tasks/TaskObj false", "wait 0.1");
		// With ShowTask set, the level opens the task popup over the black image and hides the
		// punch control, and CanShowPause stays 0 while the popup is open.
		Assert.True(Active("Tasks/TaskObj") && Active("Tasks/BlackImg") && !Active("Tasks/PunchBtn"));
		Assert.Equal(0, Pref("CanShowPause"));
		// Escape closes the popup, brings the punch control back and sets CanShowPause to 1.
		Run("key Escape", "wait 0.5");
		Assert.True(!Active("Tasks/TaskObj") && Active("Tasks/PunchBtn"));
		Assert.Equal(1, Pref("CanShowPause"));
		// Half a second later the starting help appears with timeScale at 0, and MapClose sets it
		// back to 1.
		Run("wait 0.5");
		Assert.True(Active("Tasks/StartingHelpObj"));
		Assert.Equal(0, Time.timeScale);
		Run("click Tasks ButtonActions MapClose");
		Assert.Equal(1, Time.timeScale);
	}

	[Fact]
	public void EscapeClosesTheHealthPopupAndShowsTheControlsAgain()
	{
		// Every help popup and the punch button start hidden, which leaves the health popup open.
		// Escape should then close it, show the punch button and drop the black backdrop.
		Run("new Tasks TaskManager", "active Tasks/TaskObj false", "active Tasks/MapHelp false", "active Tasks/KeyHelp2 false", "active Tasks/KeyHelp1 false",
			"active Tasks/Homehelp false", "active Tasks/TaskBtnPopup false", "active Tasks/PunchBtn false", "wait 0.1", "key Escape", "wait 0.1");
		Assert.True(!Active("Tasks/HealthObj") && Active("Tasks/PunchBtn") && !Active("Tasks/BlackImg"));
	}

	[Fact]
	public void FirstLevelPopupBackShowsTheControlsAgain()
	{
		// Back on the first popup hides it and the map, shows the lift icon again and leaves
		// ShowingLiftIcon at 0.
		Run("scene Level1", "new Pop PopUpManager", "active Pop/LiftImg false", "active Pop/Level1PopUp4 false", "click Pop ButtonActions Back");
		Assert.True(!Active("Pop/Level1PopUp1") && Active("Pop/LiftImg") && !Active("Pop/MapObj"));
		Assert.Equal(0, Pref("ShowingLiftIcon"));
	}

	[Fact]
	public void JoystickDragGivesADirectionAndReleaseCentresIt()
	{
		// A press at (-50, 75) records the first touch in FirstTimeClicked and gives an input of
		// (0, 0, 0.5) with the knob at y 25. The x offset does not appear in the vector.
		Run("new Stick/Knob Image", "new Stick NewTouch Image", "wait 0.1", "pointer Stick down -50 75");
		Assert.Equal(1, Pref("FirstTimeClicked"));
		Assert.Equal(new Vector3(0, 0, 0.5f), NewTouch.InputVector);
		Assert.Equal(25, Get<Image>("Stick/Knob").rectTransform.anchoredPosition.y, 3);
		// A press further out, at (50, 100), gives a vector of length 1, and release resets the
		// input to zero.
		Run("pointer Stick down 50 100");
		Assert.Equal(1, NewTouch.InputVector.magnitude, 3);
		Run("pointer Stick up 0 0");
		Assert.Equal(Vector3.zero, NewTouch.InputVector);
	}

	[Fact]
	public void MultiTouchPanelTurnsThePressIntoPercentages()
	{
		// Holding 25 to the right of the press point for half a second reads as an Xvalue of 50.
		// Release sets it to 0 and the label to NotClicking.
		Run("new Panel UiMultiTouch RectTransform", "pointer Panel down 0 0", "mouse held 25 0", "wait 0.5");
		Assert.Equal(50, UiMultiTouch.Xvalue, 0);
		Run("pointer Panel up 0 0", "wait 0.1");
		Assert.Equal(0, UiMultiTouch.Xvalue);
		Assert.Equal("NotClicking", Get<UiMultiTouch>("Panel").Text1.text);
		// The press carries id 3 while the mouse and a new finger 4 sit at -40. Xvalue still
		// reaches 50, so it follows finger 3 at 25 rather than the mouse or the newer touch.
		Run("pointer Panel down 0 0 3", "mouse held -40 0");
		for (int i = 0; i < 30; i++) Run("touch 3 25 0 moved", "touch 4 -40 0 began", "wait 0.01");
		Assert.Equal(50, UiMultiTouch.Xvalue, 0);
	}

	[Fact]
	public void UpperRightFingerMovesTheLookOffsetsAndLiftingShrinksThem()
	{
		// Finger 1 is on the left at x 100 and finger 2 on the right at x 1000, both at y 600.
		// Moving finger 2 by (20, 20) sets both offset and offset1 to 3.
		Run("new Look CamMovementControl", "touch 1 100 600 began", "touch 2 1000 600 began", "wait 0.05", "touch 2 1020 620 moved", "wait 0.05");
		Assert.Equal(3, CamMovementControl.offset, 3);
		Assert.Equal(3, CamMovementControl.offset1, 3);
		// Lifting finger 2 shrinks offset to 0.03, and moving the left finger leaves it there, so
		// only the upper-right finger drives the look.
		Run("touch 2 1020 620 ended", "wait 0.05");
		Assert.Equal(0.03f, CamMovementControl.offset, 3);
		Run("touch 1 150 600 moved", "wait 0.05");
		Assert.Equal(0.03f, CamMovementControl.offset, 3);
	}

	[Fact]
	public void PointerFlagsFollowPressAndRelease()
	{
		// Enter then down sets pressing and Test.active and prints True, and up clears both flags.
		Run("new Btn PointerDownScript Test", "pointer Btn enter 0 0", "pointer Btn down 0 0", "wait 0.02");
		Assert.True(Get<PointerDownScript>("Btn").pressing && Test.active);
		Assert.True(Printed("True"));
		Run("pointer Btn up 0 0");
		Assert.False(Get<PointerDownScript>("Btn").pressing || Test.active);
	}

	[Fact]
	public void ResourceSpawnersMakeTheirObjectsOnTime()
	{
		// At 3.9 s the bullet exists but the street props do not. By 4.1 s they exist at a fixed
		// position.
		Run("new Gun LoadBullet", "new Props LoadFromRes", "wait 3.9");
		Assert.NotNull(Obj("Bullet(Clone)"));
		Assert.Null(Obj("StreetProps(Clone)"));
		Run("wait 0.2");
		Assert.Equal(new Vector3(-167.9558f, 45.87109f, -80.95264f), Obj("StreetProps(Clone)").transform.position);
	}

	[Fact]
	public void SpinnersTurnAtTheirSpeeds()
	{
		// After 0.5 s, Rotate at 30 reaches 15 degrees on x and Rotatey at 90 reaches 45 on y,
		// which is speed times time. RotateTyre at speed 1 reaches 30 on x, so its speed is not in
		// degrees per second.
		Run("new A Rotate", "field A.Rotate.Speed 30", "new B Rotatey", "field B.Rotatey.Speed 90", "new C RotateTyre", "field C.RotateTyre.Speed 1", "wait 0.5");
		Assert.Equal(15, Obj("A").transform.eulerAngles.x, 1);
		Assert.Equal(45, Obj("B").transform.eulerAngles.y, 1);
		Assert.Equal(30, Obj("C").transform.eulerAngles.x, 1);
	}

	[Fact]
	public void BodiesPushedAndTimedReportTheirSpeed()
	{
		// After one second the reported speed is 10 and the ball has moved about 10 along z.
		Run("new Ball AddForce Rigidbody TrainSpeed", "wait 1");
		Assert.Equal(10, Get<TrainSpeed>("Ball").CurSpeed, 2);
		Assert.InRange(Obj("Ball").transform.position.z, 9.5f, 10.5f);
	}

	[Fact]
	public void AiTrainWaitsFrozenUntilStartedThenRolls()
	{
		// Until StartTrain is clicked, the AI train stays frozen on every axis and Show/Train
		// stays hidden. Afterwards the constraints are cleared and the body spins positively about
		// x.
		Run("new Ai AiTrainMove Rigidbody", "field Ai.AiTrainMove.SpeedOfTrain 5", "new Show ActivateAiTrain", "wait 0.1");
		Assert.Equal(RigidbodyConstraints.FreezeAll, Get<Rigidbody>("Ai").constraints);
		Assert.False(Active("Show/Train"));
		Run("click Ai StartTrain", "wait 0.5");
		Assert.Equal(RigidbodyConstraints.None, Get<Rigidbody>("Ai").constraints);
		Assert.True(Get<Rigidbody>("Ai").angularVelocity.x > 0);
	}

	[Fact]
	public void KidnapSoundPlaysAfterASecondAndStatusIsActive()
	{
		// Status1 is active before the kidnap sound, which has not played at 0.9 s but has by 1.1
		// s.
		Run("set SoundBool 1", Sound, "new Kid nap2SoundKid Status1", "wait 0.9");
		Assert.False(Printed("Play kidnap2"));
		Assert.True(Get<Status1>("Kid").Active);
		Run("wait 0.2");
		Assert.True(Printed("Play kidnap2"));
	}

	[Fact]
	public void FollowCamerasTrackTheirTargets()
	{
		// The 0.1 s wait lets both cameras start before the car is moved to (4, 2, 0) and the side
		// camera to (0, 1, -5).
		Run("new Car", "new Follow SmoothFollowCSharp", "field Follow.SmoothFollowCSharp.Vehicle1 Car", "new Side LSCamera",
			"field Side.LSCamera.Train Car", "field Follow.SmoothFollowCSharp.height 5", "wait 0.1");
		Obj("Car").transform.position = new Vector3(4, 2, 0);
		Obj("Side").transform.position = new Vector3(0, 1, -5);
		Run("wait 5");
		// After 5 s the follow camera settles at (4, 7, -10): the car's x, its y plus height 5,
		// and 10 behind in z. The side camera matches only the car's x and keeps its own y and z.
		Near(new Vector3(4, 7, -10), Obj("Follow").transform.position);
		Near(new Vector3(4, 1, -5), Obj("Side").transform.position);
	}

	[Fact]
	public void ScreenFittersSizeToTheCameraAndScreen()
	{
		// After one second the backdrop has a y scale of 10, the label font size is 128, and the
		// FPS display has set GUI.color to green.
		Run("new Cam Camera", "new Bg NewBehaviourScript", "field Bg/sr.SpriteRenderer.sprite Backdrop", "new Label ScaleFonts GUIText",
			"field Label.ScaleFonts.offset 0.5,0.25", "new Fps DW_HUDFPS", "wait 1");
		Assert.Equal(10, Obj("Bg").transform.localScale.y);
		Assert.Equal(128, Get<GUIText>("Label").fontSize);
		// The offset (0.5, 0.25) becomes (640, 180) pixels, which matches a 1280 by 720 screen
		// scaled by the offset.
		Near(new Vector2(640, 180), Get<GUIText>("Label").pixelOffset);
		Assert.Equal(Color.green, GUI.color);
	}

	[Fact]
	public void ChildMeshesAreMergedIntoOneObjectAndHidden()
	{
		// Each child gets a one-triangle mesh. A stays at the origin turned 90 degrees about y,
		// and B moves to x 10.
		Run("new Prefab MeshFilter", "new City dREduceDrawCall", "field City.dREduceDrawCall.EmptyCombinedPrefab Prefab", "new City/A MeshFilter", "new City/B MeshFilter");
		Obj("City/B").transform.position = new Vector3(10, 0, 0);
		Obj("City/A").transform.rotation = Quaternion.Euler(0, 90, 0);
		foreach (string part in new[] { "City/A", "City/B" })
			Get<MeshFilter>(part).mesh = new Mesh { vertices = new[] { Vector3.zero, Vector3.up, Vector3.right }, triangles = new[] { 0, 1, 2 },
				normals = new[] { Vector3.forward, Vector3.forward, Vector3.forward }, uv = new[] { Vector2.zero, new Vector2(0, 1), new Vector2(1, 0) } };
		Run("wait 0.05");
		// The merged clone holds A's three vertices and then B's, so B's indices shift by 3 to
		// give 0 to 5. B's right corner (1, 0, 0) lands at (11, 0, 0). A's forward normal turns to
		// right under its rotation while B's stays forward, and uv[4] is B's second uv, (0, 1).
		Mesh merged = Get<MeshFilter>("Prefab(Clone)").mesh;
		Assert.Equal(6, merged.vertexCount);
		Assert.Equal(new[] { 0, 1, 2, 3, 4, 5 }, merged.triangles);
		Assert.Equal(new Vector3(11, 0, 0), merged.vertices[5]);
		Near(Vector3.right, merged.normals[0]);
		Near(Vector3.forward, merged.normals[3]);
		Assert.Equal(new Vector2(0, 1), merged.uv[4]);
		Assert.False(Active("City/A") || Active("City/B"));
	}

	[Fact]
	public void HitsDentTheMeshNearTheContactButNotFromThePlayer()
	{
		// The body has one vertex at the origin and one 5 away. The rock sits 0.2 in front of the
		// first vertex moving at -10 in z, and Hero carries the Player tag.
		Run("new Van DamaeController", "new Van/Body MeshFilter", "field Van.DamaeController.deformableMeshFilters Van/Body",
			"new Rock Rigidbody", "new Hero", "tag Hero Player");
		Get<MeshFilter>("Van/Body").mesh = new Mesh { vertices = new[] { Vector3.zero, new Vector3(5, 0, 0) } };
		Obj("Rock").transform.position = new Vector3(0, 0, 0.2f);
		Get<Rigidbody>("Rock").velocity = new Vector3(0, 0, -10);
		Get<Rigidbody>("Rock").isKinematic = true;
		// A collision with the Player-tagged object leaves the mesh untouched.
		Run("wait 0.02", "collide Van Hero");
		Assert.Equal(Vector3.zero, Get<MeshFilter>("Van/Body").mesh.vertices[0]);
		// The rock's hit pushes the near vertex back by about 0.12 in z and leaves the far vertex
		// alone.
		Run("collide Van Rock");
		Vector3[] v = Get<MeshFilter>("Van/Body").mesh.vertices;
		Assert.InRange(v[0].z, -0.13f, -0.11f);
		Assert.Equal(new Vector3(5, 0, 0), v[1]);
		// Five more hits from 0.2 in front of the dented vertex would add up to more than 0.7 at
		// about 0.12 each. The vertex still ends 0.5 from its start, so the test expects the dent
		// to stop at 0.5.
		for (int hit = 0; hit < 5; hit++)
		{
			Obj("Rock").transform.position = Get<MeshFilter>("Van/Body").mesh.vertices[0] + new Vector3(0, 0, 0.2f);
			Run("collide Van Rock");
		}
		Assert.Equal(0.5f, Get<MeshFilter>("Van/Body").mesh.vertices[0].magnitude, 3);
	}

	[Fact]
	public void AWreckedVehicleCountsOnceAndExplodesAfterItsDelay()
	{
		// Within 3 s the wreck is counted once in CountForCarsDamaged. A second later the count is
		// still 1, the explosion sound has played, the car is hidden and the explosion object
		// shows.
		Run("set SoundBool 1", Sound, "new Car VehicleDamageCount", "wait 3");
		Assert.Equal(1, Pref("CountForCarsDamaged"));
		Run("wait 1");
		Assert.Equal(1, Pref("CountForCarsDamaged"));
		Assert.True(Printed("Play CarExplosionSound"));
		Assert.False(Active("Car"));
		Assert.True(Obj("Level3CarExplosion").activeInHierarchy);
	}

	[Fact]
	public void WaypointsMoveTheFollowCameraToThePointPassed()
	{
		// Each waypoint has a CamRef child, and its position is set before the first frame.
		Run("new Route WayPointContainer", "new Route/P0 WayPoint", "new Route/P1 WayPoint", "new Train TrainWayProgress", "field Train.TrainWayProgress.WC Route");
		Obj("Route/P0/CamRef").transform.position = new Vector3(1, 1, 1);
		Obj("Route/P1/CamRef").transform.position = new Vector3(2, 2, 2);
		Run("wait 0.05");
		// At start the way camera takes P0's CamRef position. Entering P1 sets curPoint to 1 and
		// moves the camera to P1's CamRef.
		Assert.Equal(new Vector3(1, 1, 1), Obj("Train/WayCamera").transform.position);
		Run("enter Train Route/P1");
		Assert.Equal(1, Get<TrainWayProgress>("Train").curPoint);
		Assert.Equal(new Vector3(2, 2, 2), Obj("Train/WayCamera").transform.position);
	}

	[Fact]
	public void TrackSwitchesTurnPiecesOnAndOff()
	{
		// After start the old left track's collider is on and the new one is off.
		Run("new Old MeshCollider", "new New MeshCollider", "new Switch MakeTrackTrue TrackCustomizer", "field Switch.MakeTrackTrue.OldTrackLeft Old",
			"field Switch.MakeTrackTrue.NewTrackLeft New", "active Switch/TracksToEnable3 false", "new EngineCollider", "new Other", "wait 0.05");
		Assert.True(Get<MeshCollider>("Old").enabled && !Get<MeshCollider>("New").enabled);
		// An object other than EngineCollider leaves TracksToDisable3 active. EngineCollider hides
		// it and shows TracksToEnable3.
		Run("enter Switch Other");
		Assert.True(Active("Switch/TracksToDisable3"));
		Run("enter Switch EngineCollider");
		Assert.True(!Active("Switch/TracksToDisable3") && Active("Switch/TracksToEnable3"));
	}

	[Fact]
	public void TruckAppearsWhenThePlayerEnters()
	{
		// Entering as Dog does not show the truck, but entering as Player shows it along with its
		// health object.
		Run("new Zone ActivateTruck", "active Zone/Truck false", "active Zone/HealthOfTheTruck false", "new Player", "new Dog", "enter Zone Dog");
		Assert.False(Active("Zone/Truck"));
		Run("enter Zone Player");
		Assert.True(Active("Zone/Truck") && Active("Zone/HealthOfTheTruck"));
	}

	[Fact]
	public void LiftCheckFlagsATaggedObjectInReach()
	{
		// Staying with the untagged Rock leaves TempForLiftingObj at 0. The crate tagged
		// LiftableStreetProp sets it to 1, and leaving sets it back to 0.
		Run("new Reach TempliftCheck", "new Crate", "tag Crate LiftableStreetProp", "new Rock", "wait 0.05", "stay Reach Rock");
		Assert.Equal(0, Pref("TempForLiftingObj"));
		Run("stay Reach Crate");
		Assert.Equal(1, Pref("TempForLiftingObj"));
		Run("exit Reach Crate");
		Assert.Equal(0, Pref("TempForLiftingObj"));
	}

	[Fact]
	public void AnEnemyReachingTheLevel17ZoneFailsTheLevel()
	{
		Run("new Stick/Knob Image", "new Stick NewTouch Image", "new Zone TriggerCheckForlevel17", "active Zone/Camera false",
			"new Enemy/Hand", "wait 0.05");
		// The joystick's static input is set to forward first, so its reset to zero can be seen.
		NewTouch.InputVector = Vector3.forward;
		// The hand entering zeroes the input, shows the zone camera and explosion, and hides the
		// HUD and helicopter. Two seconds later the level-fail scene loads.
		Run("enter Zone Enemy/Hand", "wait 0.1");
		Assert.Equal(Vector3.zero, NewTouch.InputVector);
		Assert.True(Active("Zone/Camera") && Active("Zone/Explosion") && !Active("Zone/HudObj") && !Active("Zone/Helicopter"));
		Run("wait 2");
		Assert.Equal("LoadLevel LevelFail", LastLoad);
	}
}
