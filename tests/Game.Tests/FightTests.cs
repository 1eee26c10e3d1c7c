/*
 * Exercises the fight levels through the same Run commands: HUD attacks, lifting and throwing,
 * both enemy controllers, the fight managers, task counters, road blocks, the intro camera and
 * checkpoints. Arena builds the player rig and then runs any extra commands, while Enemy returns
 * the command list for one enemy, so tests join several lists into one Arena call. After setup,
 * tests move objects directly, advance time with waits and read animator states, preferences,
 * health fields and printed output. Static counters such as EnemyController.NoOfEnemiesDead and
 * CountForTruckHit.NoOfHits are asserted as exact totals, so each test counts on them holding only
 * its own events.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.Hosting;
using UnityEngine.UI;
using Xunit;

public class FightTests : SceneTest
{
	/// <summary>The player with a hand and a leg, their reach, and the two spots the enemies fall back to.</summary>
	static void Arena(params string[] more)
	{
		// The Hand and Leg children carry the tags whose contact with an enemy lands punches and
		// kicks below, and Reach holds the player's CheckingWhichObjToLift component.
		Run("set SoundBool 1", Sound, "new Player PlayerController Animator", "new Player/Hand", "tag Player/Hand Hand", "new Player/Leg", "tag Player/Leg Leg",
			"new Player/Reach CheckingWhichObjToLift", "new Cube", "new \"Cube (2)\"");
		Run(more);
	}

	/// <summary>An enemy with its own agent and the six hit colliders.</summary>
	static string[] Enemy(string path, float health = 10) =>
		new[] { "new " + path + " EnemyController Animator Rigidbody NavMeshAgent", "field " + path + ".EnemyController.navmesh " + path,
			"field " + path + ".EnemyController.HealthOfTheEnemy " + health }
		.Concat(Enumerable.Range(1, 6).Select(i => "new " + path + "/ColliderObj" + i + " BoxCollider")).ToArray();

	static Animator PlayerAnim => Get<Animator>("Player");
	static PlayerController Fighter => Get<PlayerController>("Player");

	/// <summary>
	/// Each punch adds 10 to PunchValue and sets PlayerAttacking, which is back to 0 by 0.6
	/// seconds; a Kick between punches does not restart the chain, which reaches Punch2.
	/// </summary>
	[Fact]
	public void HudButtonsPunchKickAndJumpOnlyWithNothingLifted()
	{
		Arena("new Hud UiManager", "new Hud/HealthOfPlayer Image", "wait 0.1", "click Hud ButtonActions Punch");
		Assert.True(PlayerAnim.GetCurrentAnimatorStateInfo(0).IsName("Punch1"));
		Assert.Equal(1, Pref("PlayerAttacking"));
		Assert.Equal(10, Pref("PunchValue"));
		Run("wait 0.6");
		Assert.Equal(0, Pref("PlayerAttacking"));
		Run("click Hud ButtonActions Kick", "click Hud ButtonActions Punch");
		Assert.True(PlayerAnim.GetCurrentAnimatorStateInfo(0).IsName("Punch2"));
		Run("click Hud ButtonActions Jump", "wait 0.05");
		Assert.True(PlayerAnim.GetCurrentAnimatorStateInfo(0).IsName("Jump"));
		Assert.Equal(0, Pref("IsJump"));
		Assert.True(Printed("Play JumpSound"));
		// Set straight in PlayerPrefs rather than through Run; with something lifted, Kick is
		// ignored and the animator stays in Jump.
		PlayerPrefs.SetInt("LiftedTheObject", 1);
		Run("click Hud ButtonActions Kick");
		Assert.True(PlayerAnim.GetCurrentAnimatorStateInfo(0).IsName("Jump"));
	}

	/// <summary>
	/// Worked case: from 0 after the super power, nine punches add 10 each to reach 90, and the
	/// next press fires the super power again and resets the meter to 0, so presses at 100 and at
	/// 90 both trigger it.
	/// </summary>
	[Fact]
	public void AFullPunchMeterTurnsThePunchIntoTheSuperPower()
	{
		Arena("new Hud UiManager", "new Hud/HealthOfPlayer Image", "set PunchValue 100", "wait 0.1", "click Hud ButtonActions Punch");
		Assert.True(PlayerAnim.GetCurrentAnimatorStateInfo(0).IsName("SuperPower"));
		Assert.Equal(0, Pref("PunchValue"));
		for (int i = 0; i < 9; i++) Run("click Hud ButtonActions Punch");
		Assert.Equal(90, Pref("PunchValue"));
		Assert.True(PlayerAnim.GetCurrentAnimatorStateInfo(0).IsName("Punch4"));
		Run("click Hud ButtonActions Punch");
		Assert.True(PlayerAnim.GetCurrentAnimatorStateInfo(0).IsName("SuperPower"));
		Assert.Equal(0, Pref("PunchValue"));
	}

	/// <summary>
	/// Both reach objects must see the crate, Reach with TempliftCheck and Player/Reach. Lifting
	/// parents the crate under Player/Reach/LiftToObj and hides the lift icon, and the throw icon
	/// shows after the one second wait.
	/// </summary>
	[Fact]
	public void LiftAndThrowMoveTheObjectInReachAndFollowTheIcons()
	{
		Arena("new Hud UiManager", "new Hud/HealthOfPlayer Image", "new Reach TempliftCheck", "new Crate Rigidbody", "tag Crate LiftableObj", "wait 0.1",
			"stay Reach Crate", "stay Player/Reach Crate", "wait 0.05");
		GameObject crate = Obj("Crate");
		Assert.Equal(1, Pref("CanLift"));
		Assert.True(Active("Hud/LiftObjImg"));
		Run("click Hud ButtonActions LiftUp", "wait 0.05");
		Assert.Same(Obj("Player/Reach/LiftToObj").transform, crate.transform.parent);
		Assert.Equal(1, Pref("LiftedTheObject"));
		Assert.False(Active("Hud/LiftObjImg"));
		Run("wait 1");
		Assert.True(Active("Hud/ThrowObjImg"));
		Run("click Hud ButtonActions Throw", "wait 0.1");
		Assert.Null(crate.transform.parent);
		// The throw frees the crate with a z velocity of 20, and the player ends at 95 health,
		// shown as 95 / 100 = 0.95 on the bar.
		Assert.Equal(20, crate.GetComponent<Rigidbody>().velocity.z, 1);
		Assert.Equal(0, Pref("LiftedTheObject"));
		Assert.Equal(95, Fighter.HealthOfThePlayer);
		Assert.Equal(0.95f, Get<Image>("Hud/HealthOfPlayer").fillAmount, 3);
		Assert.False(Active("Hud/ThrowObjImg"));
	}

	/// <summary>
	/// The HUD has no player during its first frame; once one arrives with 50 health, the bar reads
	/// 50 / 100 = 0.5.
	/// </summary>
	[Fact]
	public void TheHudFindsAPlayerThatComesLater()
	{
		Run("new Hud UiManager", "new Hud/HealthOfPlayer Image", "wait 0.1", "new Player PlayerController Animator",
			"field Player.PlayerController.HealthOfThePlayer 50", "wait 0.1");
		Assert.Equal(0.5f, Get<Image>("Hud/HealthOfPlayer").fillAmount, 3);
	}

	/// <summary>
	/// Escape is ignored until CanShowPause is 1; opening the panel sets timeScale to 0, and the
	/// next Escape closes it and restores 1.
	/// </summary>
	[Fact]
	public void EscapeOpensThePausePanelOnlyOnceAllowedAndClosesItAgain()
	{
		Arena("new Hud UiManager", "new Hud/HealthOfPlayer Image", "active Hud/PauseObj false", "wait 0.1", "key Escape", "wait 0.1");
		Assert.False(Active("Hud/PauseObj"));
		Run("set CanShowPause 1", "key Escape", "wait 0.6");
		Assert.True(Active("Hud/PauseObj"));
		Assert.Equal(0, Time.timeScale);
		Run("key Escape", "wait 0.1");
		Assert.False(Active("Hud/PauseObj"));
		Assert.Equal(1, Time.timeScale);
	}

	[Fact]
	public void PauseButtonsResumeLeaveOrRetryAndShowTaskFreezes()
	{
		// The scene is named Level4 first, so Retry reloads that level.
		Run("scene Level4");
		Arena("new Hud UiManager", "new Hud/HealthOfPlayer Image", Sound, "new Tasks TaskManager", "active Hud/TaskObj false", "wait 0.1", "click Hud ButtonActions ShowTask");
		Assert.True(Active("Hud/TaskObj") && !Active("Tasks/MapObj"));
		Assert.Equal(0, Time.timeScale);
		Run("click Hud ButtonActions PauseClose");
		Assert.Equal(1, Time.timeScale);
		Run("click Hud ButtonActions PauseMoreGames", "click Hud ButtonActions PauseRetry");
		// PauseMoreGames opens a store address, which the OpenURL stub only prints, so the output
		// is searched for it.
		Assert.Contains(Host.Output, line => line.StartsWith("OpenURL market://"));
		Assert.Equal("LoadLevel Level4", LastLoad);
		Run("click Hud ButtonActions PauseHome");
		Assert.Equal("LoadLevel MenuNew", LastLoad);
	}

	/// <summary>
	/// Enemy at z 5 is in range and runs in; Idle1 and Idle2 stand far off at z 40; Dead has 0
	/// health and is in range, yet only sets RunValue to 2 and stays put.
	/// </summary>
	[Fact]
	public void AnEnemyInRangeRunsAtThePlayerAndItsAttacksLand()
	{
		Arena(Enemy("Enemy").Concat(new[] { "field Enemy.EnemyController.PlayerWithInRange true", "field Enemy.EnemyController.TimeForEnemyPunchAttck 3",
			"field Enemy.EnemyController.StaminaOfTheEnemy 4", "field Enemy.EnemyController.RandomNumForPunchOrKick 0" })
			.Concat(Enemy("Idle1")).Concat(Enemy("Idle2")).Concat(new[] { "field Idle1.EnemyController.StaminaOfTheEnemy 2", "field Idle2.EnemyController.StaminaOfTheEnemy 1" })
			.Concat(Enemy("Dead", 0)).Concat(new[] { "field Dead.EnemyController.PlayerWithInRange true" }).ToArray());
		Obj("Enemy").transform.position = new Vector3(0, 0, 5);
		Obj("Idle1").transform.position = Obj("Idle2").transform.position = new Vector3(0, 0, 40);
		Obj("Dead").transform.position = new Vector3(0, 0, -10);
		Run("wait 0.5");
		Assert.Equal(1, Get<Animator>("Enemy").GetInteger("RunValue"));
		Assert.True(Obj("Enemy").transform.position.z < 5);
		Assert.Equal(2, Get<Animator>("Dead").GetInteger("RunValue"));
		Assert.Equal(-10, Obj("Dead").transform.position.z, 2);
		Run("wait 2");
		Assert.InRange(Obj("Enemy").transform.position.z, 0, 1.1f);
		Assert.Equal(1, Pref("CanAttack"));
		Assert.True(Get<EnemyController>("Enemy").PunchAttack);
		Assert.Contains(Enumerable.Range(0, 6), i => Get<Animator>("Enemy").GetCurrentAnimatorStateInfo(0).IsName("Punch" + i));
		Assert.True(Fighter.HealthOfThePlayer < 100);
		// Every landed hit costs StaminaOfTheEnemy, here 4, so the loss is a multiple of 4, and
		// two hits leave 92.
		Assert.Equal(0, (100 - Fighter.HealthOfThePlayer) % 4);
	}

	/// <summary>
	/// Player stamina 1 makes each landed strike cost 1 of the enemy's 3 health, and a contact made
	/// without PunchFunction or KickFunction first costs nothing.
	/// </summary>
	[Fact]
	public void PunchesAndKicksThatLandCostTheEnemyAndItDies()
	{
		Arena(Enemy("Enemy", 3));
		Obj("Enemy").transform.position = new Vector3(0, 0, 0.5f);
		Run("field Player.PlayerController.StaminaOfThePlayer 1", "wait 0.1", "enter Enemy Player/Hand");
		Assert.Equal(3, Get<EnemyController>("Enemy").HealthOfTheEnemy);
		Fighter.PunchFunction();
		Run("enter Enemy Player/Hand");
		Assert.Equal(2, Get<EnemyController>("Enemy").HealthOfTheEnemy);
		// First throws unless one of HitResponce1, HitResponce2 or HitResponce3 is the current
		// state, so that is what this line checks.
		Assert.StartsWith("HitResponce", new[] { 1, 2, 3 }.Select(i => "HitResponce" + i).First(s => Get<Animator>("Enemy").GetCurrentAnimatorStateInfo(0).IsName(s)));
		Assert.Contains(Host.Output, line => line.StartsWith("Play NewPunchSounds"));
		Run("wait 0.9");
		Fighter.KickFunction();
		Run("enter Enemy Player/Leg");
		Assert.Equal(1, Get<EnemyController>("Enemy").HealthOfTheEnemy);
		// The second strike leaves 1 health and a FallDown state; the third kills, giving
		// DeadValue 1, one counted death and the die sound.
		Assert.Contains(Enumerable.Range(1, 3), i => Get<Animator>("Enemy").GetCurrentAnimatorStateInfo(0).IsName("FallDown" + i));
		Fighter.KickFunction();
		Run("enter Enemy Player/Leg", "wait 0.05");
		Assert.Equal(1, Get<Animator>("Enemy").GetInteger("DeadValue"));
		Assert.Equal(1, EnemyController.NoOfEnemiesDead);
		Assert.True(Printed("Play EnemyDie"));
		Run("wait 2.1");
		// 2.1 seconds after death the EnemyController is gone from the object while its Rigidbody
		// remains, now kinematic.
		Assert.Null(Get<EnemyController>("Enemy"));
		Assert.True(Get<Rigidbody>("Enemy").isKinematic);
	}

	/// <summary>
	/// Near, at 5 units from the player at the origin, is within eight and loses 100 of its 1000
	/// health, while Far at 20 loses none; Near's range flag drops and returns after
	/// TimeToMakePlayerRangeTrue, 1 second.
	/// </summary>
	[Fact]
	public void TheSuperPowerCostsOnlyEnemiesWithinEightUnitsOnceAndTheChaseResumes()
	{
		Arena(Enemy("Near", 1000).Concat(Enemy("Far", 1000)).Concat(new[] { "field Player.PlayerController.StaminaOfThePlayer 2",
			"field Near.EnemyController.PlayerWithInRange true", "field Near.EnemyController.TimeToMakePlayerRangeTrue 1" }).ToArray());
		Obj("Near").transform.position = new Vector3(0, 0, 5);
		Obj("Far").transform.position = new Vector3(0, 0, 20);
		Run("wait 0.1");
		Fighter.SuperPowerFunction();
		Run("wait 0.1");
		Assert.Equal(900, Get<EnemyController>("Near").HealthOfTheEnemy);
		Assert.Equal(1000, Get<EnemyController>("Far").HealthOfTheEnemy);
		Assert.False(Get<EnemyController>("Near").PlayerWithInRange);
		Run("wait 1");
		Assert.True(Get<EnemyController>("Near").PlayerWithInRange);
	}

	/// <summary>
	/// EnemyController1 needs its Player and PlayerAnimator fields set by hand and is hit here
	/// through a child tagged Hands; with 1 health, one punch kills it and removes the component.
	/// </summary>
	[Fact]
	public void TheOtherEnemyKindTakesHandsAndLegsHitsAndDies()
	{
		Arena("new Foe EnemyController1 Animator Rigidbody NavMeshAgent", "field Foe.EnemyController1.navmesh Foe", "field Foe.EnemyController1.Player Player",
			"field Foe.EnemyController1.PlayerAnimator Player", "field Foe.EnemyController1.HealthOfTheEnemy 1", "new Player/Fist", "tag Player/Fist Hands", "wait 0.1");
		Fighter.PunchFunction();
		Run("enter Foe Player/Fist", "wait 0.1");
		Assert.Equal(1, Get<Animator>("Foe").GetInteger("DeadValue"));
		Assert.Null(Get<EnemyController1>("Foe"));
	}

	/// <summary>
	/// StaminaOfEnemyController1 on the player is the cost of this kind's hit, so one attack with
	/// CanAttack 1 takes 3 and leaves 97.
	/// </summary>
	[Fact]
	public void TheOtherEnemyKindsAttackCostsThePlayerHealth()
	{
		Arena("new Foe EnemyController1 Animator Rigidbody NavMeshAgent", "field Foe.EnemyController1.navmesh Foe", "field Foe.EnemyController1.Player Player",
			"field Foe.EnemyController1.PlayerAnimator Player", "field Foe.EnemyController1.HealthOfTheEnemy 10",
			"field Player.PlayerController.StaminaOfEnemyController1 3", "wait 0.1",
			"field Foe.EnemyController1.PunchAttack true", "set CanAttack 1", "wait 0.1");
		Assert.Equal(97, Fighter.HealthOfThePlayer);
	}

	/// <summary>
	/// Both kinds stand 0.5 units from the player. After a 0.1 second player attack, Foe has still
	/// not attacked half a second later, but within another second both kinds have.
	/// </summary>
	[Fact]
	public void AnAttackThatCutsTheIdleWaitAtContactLetsEitherEnemyKindRollAgain()
	{
		Arena(Enemy("Enemy").Concat(new[] { "new Foe EnemyController1 Animator Rigidbody NavMeshAgent", "field Foe.EnemyController1.navmesh Foe",
			"field Foe.EnemyController1.Player Player", "field Foe.EnemyController1.PlayerAnimator Player", "field Foe.EnemyController1.HealthOfTheEnemy 10",
			"field Foe.EnemyController1.TimeForEnemyAttckWhenIdle1 1", "field Foe.EnemyController1.RandomNumForAthOrRun 9",
			"field Foe.EnemyController1.TimeForEnemyPunchAttck 3", "field Foe.EnemyController1.TimeForEnemyKickAttck 3",
			"field Enemy.EnemyController.TimeForEnemyAttckWhenIdle1 1", "field Enemy.EnemyController.TimeForEnemyPunchAttck 3",
			"field Enemy.EnemyController.TimeForEnemyKickAttck 3" }).ToArray());
		Obj("Foe").transform.position = new Vector3(0, 0, 0.5f);
		Obj("Enemy").transform.position = new Vector3(0.5f, 0, 0);
		Run("wait 0.5", "set PlayerAttacking 1", "wait 0.1", "set PlayerAttacking 0", "wait 0.5");
		Assert.False(Get<EnemyController1>("Foe").PunchAttack || Get<EnemyController1>("Foe").KickAttack);
		Run("wait 1");
		Assert.True(Get<EnemyController1>("Foe").PunchAttack || Get<EnemyController1>("Foe").KickAttack);
		Assert.True(Get<EnemyController>("Enemy").PunchAttack || Get<EnemyController>("Enemy").KickAttack);
	}

	/// <summary>
	/// InputVector is read after the drag. The player then moves along it at WalkSpeed for 0.5
	/// seconds, so its position equals InputVector × WalkSpeed × 0.5, and it faces along the stick.
	/// </summary>
	[Fact]
	public void TheJoystickWalksThePlayerAndTurnsItUntilReleased()
	{
		Arena("new Stick/Knob Image", "new Stick NewTouch Image", "wait 0.1", "pointer Stick drag 50 100");
		Vector3 along = NewTouch.InputVector;
		Run("wait 0.5");
		Near(along * Fighter.WalkSpeed * 0.5f, Obj("Player").transform.position);
		Near(along.normalized, Obj("Player").transform.forward);
		Assert.True(PlayerAnim.GetCurrentAnimatorStateInfo(0).IsName("Run"));
		// After release the position stays the same for another half second and the state returns
		// to Idle.
		Run("pointer Stick up 0 0", "wait 0.5");
		Near(along * Fighter.WalkSpeed * 0.5f, Obj("Player").transform.position);
		Assert.True(PlayerAnim.GetCurrentAnimatorStateInfo(0).IsName("Idle"));
	}

	/// <summary>
	/// E0 starts with 10 health, so setting 5 shows 5 / 10 = 0.5 on Bar0. E0's death hides Bar0 and
	/// shows E1 with Bar1, and E1's death shows E2.
	/// </summary>
	[Fact]
	public void EachEnemyDeathShowsTheNextAndTheLastCompletesTheLevel()
	{
		Arena(Enemy("E0").Concat(Enemy("E1")).Concat(Enemy("E2")).Concat(new[] {
			"active E1 false", "active E2 false", "new Fight NewGameMAnager", "field Fight.NewGameMAnager.IsLevel3 true",
			"field Fight.NewGameMAnager.AllEnemies E0,E1,E2", "new Fight/Bar0 Image", "new Fight/Bar1 Image", "new Fight/Bar2 Image",
			"field Fight.NewGameMAnager.AllEnemyHealths Fight/Bar0,Fight/Bar1,Fight/Bar2", "active Fight/Bar1 false", "wait 0.1" }).ToArray());
		Get<EnemyController>("E0").HealthOfTheEnemy = 5;
		Run("wait 0.05");
		Assert.Equal(0.5f, Get<Image>("Fight/Bar0").fillAmount, 3);
		Get<EnemyController>("E0").HealthOfTheEnemy = 0;
		Run("wait 0.05");
		Assert.True(!Active("Fight/Bar0") && Active("E1") && Active("Fight/Bar1"));
		Get<EnemyController>("E1").HealthOfTheEnemy = 0;
		Run("wait 0.05");
		Assert.True(Active("E2"));
		Get<EnemyController>("E2").HealthOfTheEnemy = 0;
		// The level-complete load comes between 2.4 and 2.6 seconds after the last death, not
		// before.
		Run("wait 2.4");
		Assert.Equal(3, Get<NewGameMAnager>("Fight").TotalEnemiesDead);
		Assert.Null(LastLoad);
		Run("wait 0.2");
		Assert.Equal("LoadLevel LevelComplete", LastLoad);
	}

	[Fact]
	public void PauseFreezesTheFight()
	{
		Run("new Fight NewGameMAnager", "new Fight/AllEnemies0 EnemyController", "active Fight/AllEnemies0 false", "active Fight/PauseOBj false",
			"click Fight ButtonActions Pause");
		Assert.True(Active("Fight/PauseOBj"));
		Assert.Equal(0, Time.timeScale);
	}

	/// <summary>
	/// With TempForLiftingObj 1, the first stay turns the lamp into a liftable body with mass 1000,
	/// tag LiftableObj and a car script; only the second stay picks it as LiftableObj, and exit
	/// clears it and CanLift.
	/// </summary>
	[Fact]
	public void AStreetPropInReachGetsABodyAndBecomesLiftable()
	{
		Arena("new Lamp", "tag Lamp LiftableStreetProp", "set TempForLiftingObj 1", "wait 0.05", "stay Player/Reach Lamp");
		Assert.Equal(1000, Get<Rigidbody>("Lamp").mass);
		Assert.Equal("LiftableObj", Obj("Lamp").tag);
		Assert.NotNull(Get<CarScriptForDertroyotherObj>("Lamp"));
		Run("stay Player/Reach Lamp");
		Assert.Same(Obj("Lamp"), Get<CheckingWhichObjToLift>("Player/Reach").LiftableObj);
		Run("exit Player/Reach Lamp");
		Assert.Null(Get<CheckingWhichObjToLift>("Player/Reach").LiftableObj);
		Assert.Equal(0, Pref("CanLift"));
	}

	/// <summary>
	/// The enemy has 150 health, and the car's hit takes 100, leaving 50. It also knocks the enemy
	/// down with physics on, and 0.5 seconds later the enemy is kinematic again and the car script
	/// is gone.
	/// </summary>
	[Fact]
	public void AThrownCarCracksRoadsKnocksPropsAndFloorsAnEnemy()
	{
		Arena(Enemy("Enemy", 150).Concat(new[] { "new Car CarScriptForDertroyotherObj Rigidbody", "new Road", "tag Road Road", "new Post", "tag Post Lamp",
			"new Hydrant", "tag Hydrant Hidrant", "wait 0.1" }).ToArray());
		Obj("Road").transform.position = new Vector3(0, -1, 0);
		Run("collide Car Road", "wait 0.02");
		// A road at y -1 gives a crack at y -0.9, 0.1 above it.
		Near(new Vector3(0, -0.9f, 0), Obj("RoadCrack(Clone)").transform.position);
		Run("collide Car Post", "collide Car Hydrant");
		Assert.Equal("LiftableObj", Obj("Post").tag);
		// A post tagged Lamp becomes liftable and gets z velocity 2, and a hydrant tagged Hidrant
		// gets 5.
		Assert.Equal(2, Get<Rigidbody>("Post").velocity.z, 2);
		Assert.Equal(5, Get<Rigidbody>("Hydrant").velocity.z, 2);
		Run("collide Car Enemy", "wait 0.02");
		Assert.Equal(50, Get<EnemyController>("Enemy").HealthOfTheEnemy);
		Assert.True(Get<Animator>("Enemy").GetCurrentAnimatorStateInfo(0).IsName("FallDown1"));
		Assert.False(Get<Rigidbody>("Enemy").isKinematic);
		Run("wait 0.5");
		Assert.True(Get<Rigidbody>("Enemy").isKinematic);
		Assert.Null(Get<CarScriptForDertroyotherObj>("Car"));
	}

	/// <summary>
	/// With MaxCountForLevelCom 3, the same rock hitting twice counts once (NoOfHits 1), and the
	/// first hit reveals enemy 1 and spawns smoke. Once Rock2 and Rock3 make three counted hits,
	/// enemy 2 appears, the explosion shows, the truck animator stops and the task completes.
	/// </summary>
	[Fact]
	public void TruckHitsRevealEnemiesAndTheLastOneBlowsUpTheTruck()
	{
		Run("scene Level9", "new GameManager GameManagerScript", "new Task CountForTruckHit", "new Task/Truck Animator", "field Task.CountForTruckHit.MaxCountForLevelCom 3",
			"active Task/MakeEnemy1Active false", "active Task/MakeEnemy2Active false", "active Task/ExplosionEffect false", "new Rock1", "new Rock2", "new Rock3",
			"tag Rock1 LiftableObj", "tag Rock2 LiftableObj", "tag Rock3 LiftableObj", "wait 0.05", "collide Task Rock1", "collide Task Rock1", "wait 0.05");
		Assert.Equal(1, CountForTruckHit.NoOfHits);
		Assert.True(Active("Task/MakeEnemy1Active") && !Active("Task/MakeEnemy2Active"));
		Assert.NotNull(Obj("Task/Smoke(Clone)"));
		Run("collide Task Rock2", "collide Task Rock3", "wait 0.05");
		Assert.True(Active("Task/MakeEnemy2Active") && Active("Task/ExplosionEffect"));
		Assert.False(Get<Animator>("Task/Truck").enabled);
		Assert.True(!Active("GameManager/LockObj") && Active("GameManager/UnLockObj"));
		Assert.Equal(1, Get<GameManagerScript>("GameManager").NoOfTasksCompleted);
		// The truck is hidden by 1.55 seconds after the last hits.
		Run("wait 1.5");
		Assert.False(Active("Task/Truck"));
	}

	/// <summary>
	/// Each counted car is retagged None, so the test tags it CarObj again before every entry.
	/// After five cars LockObj is active; the seventh sets the target text to 7 and CanAttackPlayer
	/// to 1, swaps the locks and hides the task.
	/// </summary>
	[Fact]
	public void RoadBlockCountsCarsRunsItsCountdownAndOpensTheLocks()
	{
		Run("new GameManager GameManagerScript", "new Block CountForRoadBlock", "new Block/RedEnemyObject EnemyController", "active Block/RedEnemyObject false",
			"active Block/HomeObject false", "new Player", "new Car", "wait 0.05", "enter Block Player", "enter Block Player", "wait 0.5");
		// 02:24 is 144 seconds, and the next test finds the enemies arriving between 143.5 and
		// 144.5 seconds after entry.
		Assert.Equal("02:24", Get<CountForRoadBlock>("Block").TimeText.text);
		Assert.True(Active("GameManager/LockObj2"));
		for (int i = 0; i < 5; i++) Run("tag Car CarObj", "enter Block Car");
		Assert.Equal("None", Obj("Car").tag);
		Run("wait 0.05");
		Assert.True(Active("GameManager/LockObj"));
		Run("tag Car CarObj", "enter Block Car", "tag Car CarObj", "enter Block Car", "wait 0.05");
		Assert.Equal("7", Get<CountForRoadBlock>("Block").TargetText.text);
		Assert.Equal(1, Pref("CanAttackPlayer"));
		Assert.True(!Active("GameManager/LockObj") && Active("GameManager/UnLockObj") && !Active("Block/TaskObj"));
		// Destroying the red enemy's controller is what opens the second lock and shows
		// HomeObject.
		Object.Destroy(Get<EnemyController>("Block/RedEnemyObject"));
		Run("wait 0.05");
		Assert.True(!Active("GameManager/LockObj2") && Active("GameManager/UnLockObj2") && Active("Block/HomeObject"));
	}

	[Fact]
	public void TheRoadBlockCountdownRunningOutBringsTheEnemies()
	{
		Run("new GameManager GameManagerScript", "new Block CountForRoadBlock", "new Block/RedEnemyObject EnemyController", "active Block/RedEnemyObject false",
			"active Block/EnemyObj1 false", "new Player", "wait 0.05", "enter Block Player", "wait 143.5");
		Assert.False(Active("Block/EnemyObj1"));
		Run("wait 1");
		Assert.True(Active("Block/EnemyObj1") && !Active("Block/TaskObj"));
	}

	/// <summary>
	/// At SpeedToMove 5 with XPlus, one second moves the camera to x 5, halfway to the target at x
	/// 10, and entering CamMovePos is what shows LetsPlay.
	/// </summary>
	[Fact]
	public void TheIntroCameraReachesItsMarkAndLetsPlayStartsTheFight()
	{
		Arena(Enemy("Boss").Concat(new[] { "new Intro StartingCamMove", "field Intro.StartingCamMove.XPlus true", "field Intro.StartingCamMove.SpeedToMove 5",
			"field Intro.StartingCamMove.Enemyobj Boss", "active Intro/LetsPlayBtn false", "active Intro/MainButtonsObj false", "new CamMovePos", "new Target" }).ToArray());
		Run("field Intro.StartingCamMove.TargetPosToMove Target");
		Obj("Target").transform.position = new Vector3(10, 0, 0);
		Run("wait 1");
		Assert.Equal(5, Obj("Intro").transform.position.x, 1);
		Run("enter Intro CamMovePos");
		Assert.True(Active("Intro/LetsPlayBtn"));
		Run("click Intro ButtonActions LetsPlay");
		Assert.Equal(1, Pref("CanShowPause"));
		Assert.True(Get<EnemyController>("Boss").PlayerWithInRange);
		Assert.True(Active("Intro/MainButtonsObj") && !Active("Intro/LetsPlayBtn") && !Active("Intro/StartingObj"));
		Assert.True(Printed("Play LetsPlaySound"));
	}

	/// <summary>
	/// The scene and play count are set before the arena, and the assistant's stamina falls from 2
	/// to 1.5 after two plays and to 0.5 after three.
	/// </summary>
	[Theory]
	[InlineData(0, 2f)]
	[InlineData(2, 1.5f)]
	[InlineData(3, 0.5f)]
	public void TheBossWeakensWithEachReplay(int played, float stamina)
	{
		Run("scene BossLevel", "set NoOfTimeBossLevelPlayed " + played);
		Arena("new Check NoOfTimesAssistantLevelPlayed", "new Check/Asistant EnemyController", "active Check/Asistant false", "wait 0.05");
		Assert.Equal(stamina, Get<EnemyController>("Check/Asistant").StaminaOfTheEnemy);
	}

	/// <summary>
	/// The checkpoint freezes time and shows ContinueBtn; Continue restores time, brings back the
	/// buttons and map, and hides FirstCam and itself.
	/// </summary>
	[Fact]
	public void TheCheckpointPausesUntilContinue()
	{
		Arena("new Check NoOfTimesAssistantLevelPlayed", "new Check/Asistant EnemyController", "active Check/Asistant false", "active Check/ContinueBtn false", "wait 0.05");
		Assert.False(Active("Check/ButtonsObj0") || Active("Check/Mapobj"));
		Assert.True(Active("Check/ContinueBtn"));
		Assert.Equal(0, Time.timeScale);
		Run("click Check ButtonActions Continue");
		Assert.Equal(1, Time.timeScale);
		Assert.True(Active("Check/ButtonsObj0") && Active("Check/Mapobj") && !Active("Check/FirstCam") && !Active("Check/ContinueBtn"));
	}

	/// <summary>
	/// Dog has no Player tag and leaves the guard in range, while the tagged Player clears both
	/// range flags.
	/// </summary>
	[Fact]
	public void APlayerEnteringTurnsTheListedEnemiesOff()
	{
		Arena(Enemy("Guard").Concat(new[] { "field Guard.EnemyController.PlayerWithInRange true", "new Gate MakeEnemyInActive", "field Gate.MakeEnemyInActive.EnemyObjs Guard",
			"tag Player Player", "new Dog", "wait 0.05", "enter Gate Dog" }).ToArray());
		Assert.True(Get<EnemyController>("Guard").PlayerWithInRange);
		Run("enter Gate Player");
		Assert.False(Get<EnemyController>("Guard").PlayerWithInRange || Get<EnemyController>("Guard").TempForStorePlayerInRange);
	}
}
