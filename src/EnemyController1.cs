/*
 * Drives an enemy fighter by polling distances every frame and coordinating with the player's code
 * through shared PlayerPrefs integer flags (EnemyAttacked, NormalFall, RunningAwayFromPlayer,
 * ThePlayerISAttacked, CanAttack, PlayerAttacking). Update decides whether to chase with the
 * NavMeshAgent, stand still or start an attack. AttackThePlayer only sets PunchAttack or
 * KickAttack, and Update turns that into a repeating animation loop plus a timed stop.
 * OnTriggerEnter reacts to the player's hand and leg colliders with hit or fall animations and
 * damage, and after enough hits it rolls a counter-attack or a retreat. The Temp* bools act as
 * one-shot latches, so each Invoke is scheduled once until its callback reopens it.
 */
using UnityEngine;

public class EnemyController1 : MonoBehaviour {

	public UnityEngine.AI.NavMeshAgent navmesh ;

	public Transform ToMovePos1 ;

	public Transform ToMovePos2 ;
	
	public Animator m_Animator;

	public GameObject Player;

	public bool PunchAttack;

	public bool RunAway;

	public bool TempBoolForPunchAttack;

	public bool KickAttack;

	public bool TempBoolForKickAttack;

	/// <summary>
	/// Suffix of the Punch animation state to cross-fade to. It advances only when the current
	/// state is past its midpoint, and it wraps to 0 once it reaches 5.
	/// </summary>
	public int PunchingValue;

	public int KickValue;

	/// <summary>
	/// Hits landed on this enemy since its last attack or retreat. Once it is above MaxHitsTaken, a
	/// counter response is rolled.
	/// </summary>
	public int  CountForNoOfHits;

	public int MaxHitsTaken;

	public Animator PlayerAnimator;

	public bool LessAggressive ;

	public bool MediumAggressive;
	
	public bool  MoreAggressive ;

	public float DistanceBtPlayer ;

	public bool PlayerWithInRange ;

	public bool TempBoolForPLayerInRange;
	public bool TempBoolForHit;

	public bool TempBoolForResponce;

	public float PlayerDistanceToTempPos1 ;

	public float PlayerDistanceToTempPos2 ;

	public int TimeToMovePlayer ;

	public int TimeToWaitPlayer ;

	public bool EnemyWillMove;

	public bool WhichDirectionToMove;

	public bool TempBoolForPlayerClose;

	public bool TempBoolForPlayerClose1;

	public float TimeForEnemyPunchAttck ;

	public float TimeForEnemyKickAttck ;

	public float TimeForEnemyAttckWhenIdle1 ;

	public int RandmNoOfAtckHands ;

	public int RandmNoOfAtckLegs ;

	/// <summary>
	/// Reduced by the player's StaminaOfThePlayer on each counted hit, or five times that for
	/// SuperPower. At or below zero, Update kills the enemy.
	/// </summary>
	public float HealthOfTheEnemy ;

	public bool TempBoolForEnemyAttacking;

	public bool TempBoolFrMkngKickAtlFalse;

	public bool TempBoolFrMkngPunchAtlFalse;

	/// <summary>
	/// Threshold against a roll of 1 to 9. With 3, rolls 1-3 start a kick combo and rolls 4-9 start
	/// a punch combo.
	/// </summary>
	public int  RandomNumForPunchOrKick ;

	public int RandomNumForAthOrRun;

	/// <summary>
	/// Holds the value PlayerWithInRange had at Start. The hit logic toggles PlayerWithInRange
	/// later, so this tells an enemy that started out chasing from one that only reacts at contact.
	/// </summary>
	public bool TempForStorePlayerInRange ;

	public bool IsPlayerDead;

	public int TimeToMakePlayerRangeTrue ;
	// Use this for initialization
	void Start () {
	
		IsPlayerDead = false;

		if (PlayerWithInRange ) {

			TempForStorePlayerInRange = true ;

				}
		if (PlayerWithInRange == false) {
					
			TempForStorePlayerInRange = false ;
		}
		//Getting a reference for the Animator
		m_Animator = GetComponent<Animator> ();
		PunchAttack = false;
		RunAway = false;
		PunchingValue = 0;
		KickValue = 0;
		TempBoolForPunchAttack = true;
		TempBoolForKickAttack = true;
		TempBoolForHit = true;
		TempBoolForResponce = true ;
		TempBoolForPlayerClose = true;
		TempBoolForPlayerClose1 = true;
		TempBoolForPLayerInRange = true;
		TempBoolForEnemyAttacking = true ;
		TempBoolFrMkngKickAtlFalse = true ;
		TempBoolFrMkngPunchAtlFalse = true;
		// PlayerPrefs persist between runs, so the shared flags are zeroed here to stop stale
		// values from triggering falls or retreats.
		PlayerPrefs.SetInt ("EnemyAttacked", 0);
		PlayerPrefs.SetInt("RunEnemy",0);
		PlayerPrefs.SetInt ("EnemyIsAttacking",0);
		PlayerPrefs.SetInt("ThePlayerISAttacked",0);
		PlayerPrefs.SetInt("NormalFall",0);
		PlayerPrefs.SetInt("RunningAwayFromPlayer",0);

	
	}

	void MoveTheEnemy()
	{
		WhichDirectionToMove = !WhichDirectionToMove ;
	}
	// Update is called once per frame
	void Update () {
		// Recomputed every frame. The decisions below compare these distances against 1 unit for
		// contact and 5 units for being near a retreat point.
		DistanceBtPlayer = Vector3.Distance(this.gameObject.transform.position,Player.gameObject.transform.position);	
		PlayerDistanceToTempPos1 = Vector3.Distance(this.gameObject.transform.position,ToMovePos1.gameObject.transform.position);
		PlayerDistanceToTempPos2 = Vector3.Distance(this.gameObject.transform.position,ToMovePos2.gameObject.transform.position);
		// Destroy takes effect at the end of the frame, so the rest of this Update still runs
		// once. The later branches check IsPlayerDead to skip movement in that case.
		if (HealthOfTheEnemy <= 0) {
			IsPlayerDead = true ;
			m_Animator.SetInteger("DeadValue",1);
			StopNavMesh ();
			Destroy(this);
			Destroy (GetComponent<Rigidbody>());
			Destroy (GetComponent<UnityEngine.AI.NavMeshAgent>());
		}
		//Enemy Should Attack ...........................................
		if (PunchAttack && TempBoolForPunchAttack) {
			InvokeRepeating ("PunchAttak", 0.1f, 0.6f);
			TempBoolForPunchAttack =false ;
		}
		if (KickAttack && TempBoolForKickAttack) {
			InvokeRepeating ("KickAttackFun", 0.1f, 0.8f);
			TempBoolForKickAttack = false;
		}
		//Enemy Should Attack ................................


		//Enemy Should Stop The Attack......................
			if (PunchAttack && TempBoolFrMkngPunchAtlFalse) {
			Invoke ("MakePunchFalse", TimeForEnemyPunchAttck);
				TempBoolFrMkngPunchAtlFalse = false;
			}
			if (KickAttack && TempBoolFrMkngKickAtlFalse) {
			Invoke ("MakeKickFalse", TimeForEnemyKickAttck);
				TempBoolFrMkngKickAtlFalse = false;
			}// Enemy Should Stop The Attack ..............................	

		// At contact while the player isn't attacking, a non-chasing enemy waits
		// TimeForEnemyAttckWhenIdle1 seconds and then rolls attack or run, and a chasing enemy
		// attacks at once. TempBoolForPlayerClose1 blocks re-entry until a combo ends or a retreat
		// stops.
		if (DistanceBtPlayer < 1 && TempBoolForPlayerClose1 &&  PlayerPrefs.GetInt("PlayerAttacking")==0) {
			if (PlayerWithInRange == false) {
				Invoke ("CountForPlayerClose1", TimeForEnemyAttckWhenIdle1);
			}
			if (PlayerWithInRange) {
				Invoke ("AttackThePlayer", 0);
			}
			TempBoolForPlayerClose1 = false;
		}

		// A player attack cancels the pending idle roll, which leaves the response to the hit
		// reactions in OnTriggerEnter; the contact check is opened again for later.
		if (PlayerPrefs.GetInt ("PlayerAttacking") == 1 && IsInvoking ("CountForPlayerClose1")) {
			CancelInvoke("CountForPlayerClose1");
			TempBoolForPlayerClose1 = true;
		}

		// EnemyAttacked is 1 while the player is out of reach and is cleared on contact. The hit
		// code also sets it to 1.
		if (DistanceBtPlayer >1 ) {

			PlayerPrefs.SetInt("EnemyAttacked",1);
		}

		if (DistanceBtPlayer < 1) {
			transform.LookAt (Player.transform);
			if(PlayerPrefs.GetInt("EnemyAttacked") == 1)
			{
				PlayerPrefs.SetInt("EnemyAttacked",0);
			}
		}


		//When Player Gets into the Range of the Enemy enemy will run after the enemy .....
		if (PlayerWithInRange && TempBoolForPLayerInRange) {
			Invoke ("MakeEnemyToPlayer",0.1f);
		}

		// After a player hit, an enemy that started out chasing pauses the chase for
		// TimeToMakePlayerRangeTrue seconds. Clearing the flag makes this run once per hit.
		if (PlayerPrefs.GetInt ("ThePlayerISAttacked")>0 && PlayerWithInRange && IsPlayerDead == false) {
			Debug.Log("Executing");
			if (TempForStorePlayerInRange) {
				PlayerWithInRange = false;
			}
			PlayerPrefs.SetInt ("ThePlayerISAttacked", 0);
			Invoke ("MakePlayerWithinrangeTrue", TimeToMakePlayerRangeTrue);
		}

		// When not chasing and out of reach, the enemy plays idle (RunValue 2) and stops the
		// agent, unless a fall recovery or a retreat owns the movement.
		if (!PlayerWithInRange && DistanceBtPlayer > 1 && PlayerPrefs.GetInt("RunningAwayFromPlayer") == 0 && PlayerPrefs.GetInt("NormalFall")== 0 && IsPlayerDead == false) {
			m_Animator.SetInteger("RunValue",2);
			navmesh.Stop();
		}
		// After FallFunction sets NormalFall, a non-chasing enemy runs back to the player. On
		// reaching it, the enemy attacks and clears NormalFall.
		if (PlayerPrefs.GetInt ("NormalFall") == 1 && PlayerPrefs.GetInt ("RunningAwayFromPlayer") == 0 && TempForStorePlayerInRange == false && IsPlayerDead == false) {
			if (DistanceBtPlayer > 1) {
				navmesh.Resume ();
				navmesh.SetDestination (Player.transform.position);	
				m_Animator.SetInteger ("RunValue", 1);
					}
			if(DistanceBtPlayer < 1){
				
				AttackThePlayer();
				m_Animator.SetInteger("RunValue",2);
				PlayerPrefs.SetInt("NormalFall",0);
			}
		}
		if (PlayerPrefs.GetInt("NormalFall") == 0 &&  PlayerWithInRange == false && PlayerPrefs.GetInt("RunningAwayFromPlayer") == 0 && IsPlayerDead == false && DistanceBtPlayer < 1) {
			navmesh.Stop();
		}
	}

	/// <summary>
	/// Ends the chase pause and clears ThePlayerISAttacked again, because a hit during the pause
	/// may have set it.
	/// </summary>
	void MakePlayerWithinrangeTrue()
	{
		PlayerWithInRange = true ;
		PlayerPrefs.SetInt ("ThePlayerISAttacked", 0);
	}
	void MakeTempPlayerRangeTrue()
	{
		TempBoolForPLayerInRange =  true;
	}
	void CountForPlayerClose1()
	{
		// Integer Random.Range excludes the upper bound, so the roll is 1 to 9. With
		// RandomNumForAthOrRun at 6, rolls 1-6 attack and rolls 7-9 run.
		int Random1 = Random.Range (1, 10);
		if (Random1 <= RandomNumForAthOrRun ) {
			AttackThePlayer ();
		}
		if (Random1 > RandomNumForAthOrRun) {
			RunAwayFromThePLayer ();
		}
	}

	void MakeCountForPlayeTrue()
	{
	}

	void MakeEnemyToPlayer()
	{
		// Queued every frame while chasing. It runs toward the player beyond 1 unit and halts with
		// the idle animation at contact.
		if (DistanceBtPlayer > 1) {
			navmesh.SetDestination (Player.transform.position);
			navmesh.Resume ();
			transform.LookAt (Player.transform);
			m_Animator.SetInteger ("RunValue", 1);
		}
		if (DistanceBtPlayer < 1) {
			m_Animator.SetInteger ("RunValue", 2);
			navmesh.Stop ();
		}	
	}


	//.........Enemy Attacks the Player this part is all about the enemy attacking


	void MakePunchFalse()
	{
		// Ends a punch combo by cancelling the repeating animation, resetting the hit count and
		// clearing CanAttack. It also reopens the latches so Update can start another combo or
		// contact roll.
		PunchAttack = false;
		TempBoolForPunchAttack = true;
		CancelInvoke ("PunchAttak");
		CountForNoOfHits = 0;
		PlayerPrefs.SetInt ("CanAttack", 0);
		TempBoolForPlayerClose1 = true;
		TempBoolFrMkngPunchAtlFalse = true;

	}
	void MakeKickFalse()
	{
		// Does the same reset for the kick combo, sharing CountForNoOfHits, CanAttack and
		// TempBoolForPlayerClose1 with the punch reset.
		KickAttack = false;
		TempBoolForKickAttack = true;
		CancelInvoke ("KickAttackFun");
		CountForNoOfHits = 0;
		PlayerPrefs.SetInt ("CanAttack", 0);
		TempBoolForPlayerClose1 = true;
		TempBoolFrMkngKickAtlFalse = true;
	}


	void PunchAttak()
	{
		// A tick that arrives before the midpoint replays the same state. The wrap happens after
		// the cross-fade: 4 becomes 5, Punch5 plays, the value resets to 0, and the next advance
		// plays Punch1.
		if(m_Animator.GetCurrentAnimatorStateInfo(0).normalizedTime > 0.5f)
		{
			PunchingValue += 1;
		}
		m_Animator.CrossFade ("Punch"+PunchingValue,0.25f);
				if(PunchingValue >= 5)
				{
					PunchingValue = 0;
				}
			}

	void KickAttackFun()
	{
		// Steps through the Kick states the same way as PunchAttak, wrapping after Kick3.
		if(m_Animator.GetCurrentAnimatorStateInfo(0).normalizedTime > 0.5f)
		{
			KickValue+=1;
		}
		
		m_Animator.CrossFade ("Kick"+KickValue,0.25f);
		if(KickValue >= 3)
		{
			KickValue = 0;
		}
	}

	void MakeTempBoolTrue()
	{

		// Reopens the hit-reaction and counter-response latches 0.8 s after a reaction starts.
		TempBoolForHit = true;
		TempBoolForResponce = true ;
	}


	void OnTriggerEnter(Collider Coll)
	{
		if (Coll.gameObject.tag == "Hands") {
	       	AnimatorStateInfo PlayerStateInfo =  PlayerAnimator.GetCurrentAnimatorStateInfo(0);

			// A SuperPower hit only flags ThePlayerISAttacked here. Its damage and knockback come
			// in the last Hands block.
			if(PlayerAnimator.GetCurrentAnimatorStateInfo(0).IsName("SuperPower"))
			{
				PlayerPrefs.SetInt("ThePlayerISAttacked",1);
			}

		}
		if (Coll.gameObject.tag == "Hands") {
			AnimatorStateInfo PlayerStateInfo =  PlayerAnimator.GetCurrentAnimatorStateInfo(0);
			
			// Hand contact counts as a hit only during a Punch1-Punch5 state of the player.
			if(PlayerAnimator.GetCurrentAnimatorStateInfo(0).IsName("Punch1") || PlayerAnimator.GetCurrentAnimatorStateInfo(0).IsName("Punch2") 
			   || PlayerAnimator.GetCurrentAnimatorStateInfo(0).IsName("Punch3") || PlayerAnimator.GetCurrentAnimatorStateInfo(0).IsName("Punch4") || PlayerAnimator.GetCurrentAnimatorStateInfo(0).IsName("Punch5"))
			{
			
				Debug.Log("EnemyAtacked");
				PlayerPrefs.SetInt("ThePlayerISAttacked",1);
				PlayerPrefs.SetInt ("EnemyAttacked",1);
				// HitValue is 1 to 3 and selects HitResponce1-3. The reaction plays at most once
				// per 0.8 s, while damage and hit counting apply on every touch.
				int HitValue = Random.Range (1,4);
				if(TempBoolForHit)
				{
					int RandomForNormalFallAndSuperFall = Random.Range (1,4);
					m_Animator.CrossFade ("HitResponce"+HitValue,0.25f);
					TempBoolForHit = false ;
					Invoke ("MakeTempBoolTrue",0.8f);
				}

				CountForNoOfHits += 1;

				HealthOfTheEnemy = HealthOfTheEnemy - Player.gameObject.GetComponent<PlayerController>().StaminaOfThePlayer;
				// One 1-9 roll decides between a counter-attack up to RandmNoOfAtckHands and a
				// retreat above it. TempBoolForResponce then blocks further responses until
				// MakeTempBoolTrue runs.
				if(CountForNoOfHits > MaxHitsTaken && TempBoolForResponce)
				{
					 Debug.Log("EnemyAttacks");
					int AttackOrRun = Random.Range (1,10);
					if(AttackOrRun <= RandmNoOfAtckHands)
					{
						AttackThePlayer();
					}
					if(AttackOrRun > RandmNoOfAtckHands)
					{
						RunAwayFromThePLayer();
					}
					TempBoolForResponce = false ;
				}
			
			}
		}


		if (Coll.gameObject.tag == "Legs") {
			AnimatorStateInfo PlayerStateInfo =  PlayerAnimator.GetCurrentAnimatorStateInfo(0);
			
			// A roll above RandmNoOfAtckLegs throws the enemy only while the player's health is at
			// least 50. Otherwise a normal hit reaction plays.
			if(PlayerAnimator.GetCurrentAnimatorStateInfo(0).IsName("Kick1") || PlayerAnimator.GetCurrentAnimatorStateInfo(0).IsName("Kick2") 
			   || PlayerAnimator.GetCurrentAnimatorStateInfo(0).IsName("Kick3") )
			{
				
				PlayerPrefs.SetInt("ThePlayerISAttacked",1);
				PlayerPrefs.SetInt("EnemyAttacked",1);
				int HitValueForLegs = Random.Range (1,4);
				if(TempBoolForHit)
				{
					int RandomForNormalAndSuperfall = Random.Range (1,10);
					if(RandomForNormalAndSuperfall <= RandmNoOfAtckLegs)
					{
						PlayerPrefs.SetInt("NormalFall",0);
						m_Animator.CrossFade ("HitResponce"+HitValueForLegs,0.25f);
					}
					if(RandomForNormalAndSuperfall > RandmNoOfAtckLegs &&  Player.gameObject.GetComponent<PlayerController>().HealthOfThePlayer >= 50)
					{
						// FallFunction sets NormalFall two seconds later, and Update then sends
						// this enemy back to the player to attack.
						Invoke("FallFunction",2);
						m_Animator.CrossFade ("FallDown"+HitValueForLegs,0.25f);
						// Unfreezes the physics so the impulse can move the body. FreezeRigidBody
						// restores the kinematic, fully constrained state 0.5 s later.
						this.gameObject.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.None; 
						this.gameObject.GetComponent<Rigidbody>().isKinematic = false;
						this.gameObject.GetComponent<Rigidbody>().AddForce(Player.transform.forward * 150, ForceMode.Impulse);
						Invoke ("FreezeRigidBody",0.5f);
					}
					
					if(RandomForNormalAndSuperfall > RandmNoOfAtckLegs &&  Player.gameObject.GetComponent<PlayerController>().HealthOfThePlayer < 50)
					{
						PlayerPrefs.SetInt("NormalFall",0);
						m_Animator.CrossFade ("HitResponce"+HitValueForLegs,0.25f);
					}
					TempBoolForHit = false ;
					Invoke ("MakeTempBoolTrue",0.8f);
				}
				
				CountForNoOfHits += 1;
				
				HealthOfTheEnemy = HealthOfTheEnemy - Player.gameObject.GetComponent<PlayerController>().StaminaOfThePlayer;
				if(CountForNoOfHits > MaxHitsTaken && TempBoolForResponce)
				{
					Debug.Log("EnemyAttacks");
					int AttackOrRun = Random.Range (1,10);
					if(AttackOrRun <= RandmNoOfAtckLegs)
					{
						AttackThePlayer();
					}
					if(AttackOrRun > RandmNoOfAtckLegs)
					{
						RunAwayFromThePLayer();
					}
					TempBoolForResponce = false ;
				}
				// Every counted kick also pushes the enemy back with a smaller impulse of 25 along
				// the player's forward.
				this.gameObject.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.None;
				this.gameObject.GetComponent<Rigidbody>().isKinematic = false;
				this.gameObject.GetComponent<Rigidbody>().AddForce(Player.transform.forward * 25, ForceMode.Impulse);
				Invoke ("FreezeRigidBody",0.5f);
				
			}
		}



		if (Coll.gameObject.tag == "Hands") {
			AnimatorStateInfo PlayerStateInfo =  PlayerAnimator.GetCurrentAnimatorStateInfo(0);
			if(PlayerAnimator.GetCurrentAnimatorStateInfo(0).IsName("SuperPower"))
			{
				// Deals five times the player's stamina, so stamina 4 removes 20 health. It also
				// throws the enemy with the strongest impulse, 250.
				HealthOfTheEnemy = HealthOfTheEnemy - Player.gameObject.GetComponent<PlayerController>().StaminaOfThePlayer * 5;
				int SuperFall = Random.Range (1,4);
				m_Animator.CrossFade ("FallDown"+SuperFall,0.25f);
				this.gameObject.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.None;
				this.gameObject.GetComponent<Rigidbody>().isKinematic = false;
				this.gameObject.GetComponent<Rigidbody>().AddForce(Player.transform.forward * 250, ForceMode.Impulse);
				Invoke ("FreezeRigidBody",0.5f);
			}

		}
	}



	void FallFunction()
	{
		// NormalFall is the shared flag that Update reads to chase and counter after a knockdown.
		PlayerPrefs.SetInt("NormalFall",1);
	}

	//.......Ai responses
	void AttackThePlayer()
	{	
		if (IsPlayerDead == false) {
			// Rolls 1 to 9, with rolls at or below RandomNumForPunchOrKick kicking. Update
			// launches the chosen combo on the next frame, and CanAttack stays 1 until the combo
			// ends.
			int HowTheEnemyShouldAttack = Random.Range (1, 10);
			if (HowTheEnemyShouldAttack <= RandomNumForPunchOrKick) {
				KickAttack = true;
			}
			if (HowTheEnemyShouldAttack > RandomNumForPunchOrKick) {
				PunchAttack = true;
			}
			PlayerPrefs.SetInt ("CanAttack", 1);
			CountForNoOfHits = 0;
		}
	}


	void RunAwayFromThePLayer()
	{
		if (IsPlayerDead == false) {
			// While RunningAwayFromPlayer is set, Update's stop and chase branches don't run. The
			// checks below run in order, so near ToMovePos2 the last one wins and sends the enemy
			// to ToMovePos1.
			PlayerPrefs.SetInt ("RunningAwayFromPlayer", 1);
			m_Animator.SetInteger ("RunValue", 1);
			if (PlayerDistanceToTempPos1 > 5) {
				navmesh.SetDestination (ToMovePos1.transform.position);
				transform.LookAt (ToMovePos1.transform);
			}
			if (PlayerDistanceToTempPos1 < 5) {
				navmesh.SetDestination (ToMovePos2.transform.position);
				transform.LookAt (ToMovePos2.transform);
			}
			if (PlayerDistanceToTempPos2 < 5) {
				navmesh.SetDestination (ToMovePos1.transform.position);
				transform.LookAt (ToMovePos1.transform);
			}
			CountForNoOfHits = 0;
			navmesh.Resume();
			// The retreat lasts four seconds before StopNavMesh halts it.
			Invoke("StopNavMesh",4);
		}
	}

	void StopNavMesh()
	{
		// Ends a retreat by clearing the shared flag, reopening Update's contact check, stopping
		// the agent and returning to idle.
		PlayerPrefs.SetInt("RunningAwayFromPlayer",0);
		TempBoolForPlayerClose1 = true;
		navmesh.Stop ();
		m_Animator.SetInteger ("RunValue", 2);
	}

	void FreezeRigidBody()
	{
		// Locks every position and rotation axis and makes the body kinematic again, so only the
		// agent and animations move it between knockbacks.
		this.gameObject.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezePositionX | RigidbodyConstraints.FreezePositionY | RigidbodyConstraints.FreezePositionZ | RigidbodyConstraints.FreezeRotationX | RigidbodyConstraints.FreezeRotationY |RigidbodyConstraints.FreezeRotationZ; 
		this.gameObject.GetComponent<Rigidbody>().isKinematic = true;
	}
}
