/*
 * Drives one melee enemy through chasing, fighting, being hit, falling and dying, mostly from
 * Update, which polls the player's and its own Animator states every frame. Short-lived behaviour
 * runs through timed Invoke calls that reset a family of one-shot bool gates, so each timed action
 * is scheduled only once. A gate is closed when its action is scheduled and reopened by the
 * callback. OnTriggerEnter turns the player's punch and kick colliders into damage, knockdowns and
 * counter-attacks. Several PlayerPrefs keys act as flags, and are zeroed in Start.
 */
using UnityEngine;

public class EnemyController : MonoBehaviour {

	public UnityEngine.AI.NavMeshAgent navmesh;
	public Transform ToMovePos1;
	public Transform ToMovePos2;
	public Animator m_Animator;
	public GameObject Player;
	public bool PunchAttack;
	public bool RunAway;
	public bool TempBoolForPunchAttack;
	public bool KickAttack;
	public bool TempBoolForKickAttack;
	public int PunchingValue;
	public int KickValue;
	public int CountForNoOfHits;
	public int MaxHitsTaken;
	public Animator PlayerAnimator;
	public bool LessAggressive;
	public bool MediumAggressive;
	public bool MoreAggressive;
	public float DistanceBtPlayer;
	public bool PlayerWithInRange;
	public bool TempBoolForPLayerInRange;
	public bool TempBoolForHit;
	public bool TempBoolForResponce;
	public float PlayerDistanceToTempPos1;
	public float PlayerDistanceToTempPos2;
	public int TimeToMovePlayer;
	public int TimeToWaitPlayer;
	public bool EnemyWillMove;
	public bool WhichDirectionToMove;
	public bool TempBoolForPlayerClose;
	public bool TempBoolForPlayerClose1;
	public float TimeForEnemyPunchAttck;
	public float TimeForEnemyKickAttck;
	public float TimeForEnemyAttckWhenIdle1;
	public int RandmNoOfAtckHands;
	public int RandmNoOfAtckLegs;
	public float HealthOfTheEnemy;
	public bool TempBoolForEnemyAttacking;
	public bool TempBoolFrMkngKickAtlFalse;
	public bool TempBoolFrMkngPunchAtlFalse;
	public int RandomNumForPunchOrKick;
	public int RandomNumForAthOrRun;
	/// <summary>
	/// Copy of PlayerWithInRange as it stood at Start, so later code can tell an enemy that began
	/// as a chaser apart from one that only turned to chase.
	/// </summary>
	public bool TempForStorePlayerInRange;
	public bool IsPlayerDead;
	public int TimeToMakePlayerRangeTrue;
	public float StaminaOfTheEnemy;
	public bool SuperPowerHitTaken;
	public bool IntroLevel;
	public int EnemyAttacked;
	public int ThePlayerISAttacked;
	public int NormalFall;
	public int RunningAwayFromPlayer;
	/// <summary>
	/// Static, so one count is shared by every enemy and grows by one per death.
	/// </summary>
	public static int NoOfEnemiesDead;
	public bool RunAwayToTar;
	public GameObject TargetObj;
	public int ToToWaitIdle;
	public bool TempToWait;
	public bool TempBool;
	public bool FallAndGetUpBool;
	public bool TempBoolForSound;
	public GameObject ColliderObj1;
	public GameObject ColliderObj2;
	public GameObject ColliderObj3;
	public GameObject ColliderObj4;
	public GameObject ColliderObj5;
	public GameObject ColliderObj6;

	/// <summary>
	/// Each Start overwrites this, so with several enemies it holds whichever started last.
	/// </summary>
	public static EnemyController Instance;

	void Start()
	{
		Instance = this;
		FallAndGetUpBool = true;
		TempBool = true;
		Player = GameObject.Find ("Player");
		PlayerAnimator = GameObject.Find ("Player").GetComponent<Animator>();
		IsPlayerDead = false;
		TempBoolForSound = true;
		if (!RunAwayToTar)
		{
			// Flee points used by RunAwayFromThePLayer; Update looks them up again every frame.
			ToMovePos1 = GameObject.Find ("Cube").transform;
			ToMovePos2 = GameObject.Find ("Cube (2)").transform;
		}
		if (PlayerWithInRange)
		{
			TempForStorePlayerInRange = true;
		}
		if (!PlayerWithInRange)
		{
			TempForStorePlayerInRange = false;
		}
		m_Animator = GetComponent<Animator> ();
		PunchAttack = false;
		RunAway = false;
		PunchingValue = 0;
		KickValue = 0;
		TempBoolForPunchAttack = true;
		TempBoolForKickAttack = true;
		TempBoolForHit = true;
		TempBoolForResponce = true;
		TempBoolForPlayerClose = true;
		TempBoolForPlayerClose1 = true;
		TempToWait = true;
		TempBoolForPLayerInRange = true;
		TempBoolForEnemyAttacking = true;
		TempBoolFrMkngKickAtlFalse = true;
		TempBoolFrMkngPunchAtlFalse = true;
		// Zeroes the shared PlayerPrefs flags so values left from an earlier session or enemy do
		// not leak into this one.
		PlayerPrefs.SetInt ("EnemyAttacked", 0);
		PlayerPrefs.SetInt ("RunEnemy", 0);
		PlayerPrefs.SetInt ("EnemyIsAttacking", 0);
		PlayerPrefs.SetInt ("ThePlayerISAttacked", 0);
		PlayerPrefs.SetInt ("NormalFall", 0);
		PlayerPrefs.SetInt ("RunningAwayFromPlayer", 0);
		EnemyAttacked = 0;
		ThePlayerISAttacked = 0;
		NormalFall = 0;
		RunningAwayFromPlayer = 0;
        if (RunAwayToTar)
        {
			TargetObj = GameObject.Find ("TargetObj");
			Player = GameObject.Find ("Player");
			PlayerAnimator = GameObject.Find ("Player").GetComponent<Animator> ();
		}
		PlayerPrefs.SetInt ("CanAttack", 0);
	}

	void MoveTheEnemy()
	{
		WhichDirectionToMove = !WhichDirectionToMove;
		if (WhichDirectionToMove)
		{
		}
	}

	/// <summary>
	/// Runs 2 s after death. It turns off all six hit colliders, then removes this component, the
	/// physics response and the NavMeshAgent. Destroy only takes effect at the end of the frame, so
	/// the lines after Destroy(this) still run.
	/// </summary>
	void MakeColliderfalse()
	{
		ColliderObj1.gameObject.GetComponent<BoxCollider> ().enabled = false;
		ColliderObj2.gameObject.GetComponent<BoxCollider> ().enabled = false;
		ColliderObj3.gameObject.GetComponent<BoxCollider> ().enabled = false;
		ColliderObj4.gameObject.GetComponent<BoxCollider> ().enabled = false;
		ColliderObj5.gameObject.GetComponent<BoxCollider> ().enabled = false;
		ColliderObj6.gameObject.GetComponent<BoxCollider> ().enabled = false;
		Destroy (this);
		gameObject.GetComponent<Rigidbody> ().isKinematic = true;
		Destroy (GetComponent<UnityEngine.AI.NavMeshAgent> ());
	}
	
	void Update() 
	{
		// While the player is within 4 units and the LiftedTheObject flag is 1, ThrowFunction is
		// sent to the player on every frame. DistanceBtPlayer here is still last frame's value,
		// because it is recomputed further down.
		if (DistanceBtPlayer < 4f && PlayerPrefs.GetInt("LiftedTheObject") == 1) 
		{
			Player.gameObject.SendMessage ("ThrowFunction");
		}
		// Unity's implicit bool treats a destroyed object as false, so a missing or destroyed
		// player or Animator is found again by name.
		if (Player == false)
		{
			Player = GameObject.Find ("Player");
		}
		if (PlayerAnimator == false)
		{
			PlayerAnimator = GameObject.Find ("Player").GetComponent<Animator> ();
		}
		if (PlayerAnimator.GetCurrentAnimatorStateInfo (0).IsName ("SuperPower")) {
			if (DistanceBtPlayer < 8f && !SuperPowerHitTaken)
			{
				// A chasing enemy takes up the chase again after TimeToMakePlayerRangeTrue
				// seconds, as after any other hit.
				if (PlayerWithInRange)
				{
					Invoke ("MakePlayerWithinrangeTrue", TimeToMakePlayerRangeTrue);
				}
				PlayerWithInRange = false;
				navmesh.Stop ();
				// A super-power hit costs fifty times the player's stamina; with stamina 2 the
				// enemy loses 100 health. SuperPowerHitTaken makes it land once per super power.
				SuperPowerHitTaken = true;
				HealthOfTheEnemy = HealthOfTheEnemy - (Player.gameObject.GetComponent<PlayerController> ().StaminaOfThePlayer * 50f);
				// Range(1, 4) excludes its upper bound, so this picks one of FallDown1 to
				// FallDown3.
				int RandomView1 = UnityEngine.Random.Range (1, 4);
				m_Animator.CrossFade ("FallDown" + RandomView1, 0.25f);
				// The body is briefly made non-kinematic and unconstrained so the impulse can
				// throw it. FreezeRigidBody locks it again 0.5 s later.
				gameObject.GetComponent<Rigidbody> ().constraints = RigidbodyConstraints.None;
				gameObject.GetComponent<Rigidbody>().isKinematic = false;
				gameObject.GetComponent<Rigidbody>().AddForce(Player.transform.forward * 550f, ForceMode.Impulse);
				Invoke("FreezeRigidBody", 0.5f);
			}
		}
		else
		{
			SuperPowerHitTaken = false;
		}
		// While any fall animation plays, the first three hit colliders are off, so a fallen enemy
		// takes no further punches or kicks until it leaves that state.
		if (m_Animator.GetCurrentAnimatorStateInfo (0).IsName ("FallDown1")
			|| m_Animator.GetCurrentAnimatorStateInfo (0).IsName ("FallDown2") || m_Animator.GetCurrentAnimatorStateInfo (0).IsName ("FallDown3"))
		{
			ColliderObj1.gameObject.GetComponent<BoxCollider> ().enabled = false;
			ColliderObj2.gameObject.GetComponent<BoxCollider> ().enabled = false;
			ColliderObj3.gameObject.GetComponent<BoxCollider> ().enabled = false;
	}
		else
		{
			ColliderObj1.gameObject.GetComponent<BoxCollider> ().enabled = true;
			ColliderObj2.gameObject.GetComponent<BoxCollider> ().enabled = true;
			ColliderObj3.gameObject.GetComponent<BoxCollider> ().enabled = true;
		}
        // A target-running enemy sets its destination to TargetObj and plays the run animation
        // every frame until it dies. Its flee points switch to Move1 and Move2. A punch or kick
        // clears RunAwayToTar.
        if (RunAwayToTar)
        {
            if (!IsPlayerDead)
            {
				navmesh.SetDestination (TargetObj.transform.position);
				navmesh.Resume ();
				m_Animator.SetInteger ("RunValue", 1);
				ToMovePos1 = GameObject.Find ("Move1").transform;
				ToMovePos2 = GameObject.Find ("Move2").transform;
			}
        }
		if (!RunAwayToTar)
		{
			ToMovePos1 = GameObject.Find ("Cube").transform;
			ToMovePos2 = GameObject.Find ("Cube (2)").transform;
		}
		AnimatorStateInfo info = PlayerAnimator.GetCurrentAnimatorStateInfo (0);
		// While the player plays any attack animation within 1 unit, the player is turned to face
		// this enemy. The look point uses the player's own height, so the player turns without
		// tilting.
		if (PlayerAnimator.GetCurrentAnimatorStateInfo(0).IsName("Kick1") ||
			PlayerAnimator.GetCurrentAnimatorStateInfo(0).IsName("Kick2") || PlayerAnimator.GetCurrentAnimatorStateInfo(0).IsName("Kick3")
			|| PlayerAnimator.GetCurrentAnimatorStateInfo(0).IsName("Punch1") || PlayerAnimator.GetCurrentAnimatorStateInfo(0).IsName("Punch2")
			|| PlayerAnimator.GetCurrentAnimatorStateInfo(0).IsName("Punch3") || PlayerAnimator.GetCurrentAnimatorStateInfo(0).IsName("Punch4")
			|| PlayerAnimator.GetCurrentAnimatorStateInfo(0).IsName("Punch5") || PlayerAnimator.GetCurrentAnimatorStateInfo(0).IsName("SuperPower")) 
		{
			if (DistanceBtPlayer < 1f)
			{
				Vector3 LookAt = new Vector3(transform.position.x, Player.transform.position.y, transform.position.z);
				Player.transform.LookAt (LookAt);
			}
		}
		else
		{
			Player.transform.LookAt (null);
		}
		// These distances are refreshed only here. Every check above this line reads the previous
		// frame's values.
		DistanceBtPlayer = Vector3.Distance (gameObject.transform.position, Player.gameObject.transform.position);
		PlayerDistanceToTempPos1 = Vector3.Distance (gameObject.transform.position, ToMovePos1.gameObject.transform.position);
		PlayerDistanceToTempPos2 = Vector3.Distance (gameObject.transform.position, ToMovePos2.gameObject.transform.position);
		// TempBool makes death run once. IsPlayerDead is the flag that every chase and attack
		// branch checks, so setting it halts the enemy. The NavMesh stops 0.1 s later and the
		// colliders go 2 s later.
		if (HealthOfTheEnemy <= 0 && TempBool)
		{
			NoOfEnemiesDead = NoOfEnemiesDead + 1;
			IsPlayerDead = true;
			m_Animator.SetInteger ("DeadValue", 1);
			PlayerPrefs.SetInt ("CanAttack", 0);
			Invoke ("StopNavMesh", 0.1f);
			SoundController.Static.PlayEnemyDieSund ();
			Invoke ("MakeColliderfalse", 2f);
			TempBool = false;
		}
		// TempBoolForPunchAttack keeps InvokeRepeating from being stacked on every frame while
		// PunchAttack stays true. MakePunchFalse reopens it and cancels the repeat.
		if (PunchAttack)
		{
			if (TempBoolForPunchAttack)
			{
				InvokeRepeating ("PunchAttak", 0.1f, .6f);
				TempBoolForPunchAttack = false;
			}
		}
		if (KickAttack)
		{
			if (TempBoolForKickAttack)
			{
				InvokeRepeating ("KickAttackFun", 0.1f, .8f);
				TempBoolForKickAttack = false;
			}
		}
		// A punching spell lasts TimeForEnemyPunchAttck seconds. The gate makes sure only one
		// end-of-spell call is pending at a time.
		if (PunchAttack)
		{
			if (TempBoolFrMkngPunchAtlFalse)
			{
				Invoke ("MakePunchFalse", TimeForEnemyPunchAttck);
				TempBoolFrMkngPunchAtlFalse = false;
			}
			
		}
		if (KickAttack)
		{
			if (TempBoolFrMkngKickAtlFalse)
			{
				Invoke ("MakeKickFalse", TimeForEnemyKickAttck);
				TempBoolFrMkngKickAtlFalse = false;
			}
			
		}
		// Close-range decision, taken once per opening of TempBoolForPlayerClose1, and only while
		// the player is not attacking. A non-chasing enemy waits TimeForEnemyAttckWhenIdle1
		// seconds before CountForPlayerClose1. A chasing enemy attacks at once, but only while
		// TempToWait is open. The gate is reopened by MakePunchFalse, MakeKickFalse, MakeToAttack,
		// StopNavMesh, or the cancel below.
		if (DistanceBtPlayer < 1f)
		{
			if (TempBoolForPlayerClose1)
			{
				if (PlayerPrefs.GetInt ("PlayerAttacking") == 0) {
					if (!PlayerWithInRange) {
						Invoke ("CountForPlayerClose1", TimeForEnemyAttckWhenIdle1);
					}
					if (PlayerWithInRange) {
						if (TempToWait) {
							if (PlayerPrefs.GetInt ("CanShowPunchHelp") == 0) 
							{
								PlayerPrefs.SetInt ("CanShowPunchHelp", 1);
							}
							Debug.Log ("Attack");
							Invoke ("AttackThePlayer", 0f);
							TempToWait = false;
						}
					}
					TempBoolForPlayerClose1 = false;
				}
			}
		}
		// When the player starts attacking, the delayed idle attack is cancelled so the enemy does
		// not strike mid-exchange, and the close-range decision is opened again for later.
		if (PlayerPrefs.GetInt ("PlayerAttacking") == 1 && IsInvoking ("CountForPlayerClose1"))
		{
			CancelInvoke ("CountForPlayerClose1");
			TempBoolForPlayerClose1 = true;
		}
		// EnemyAttacked is 1 whenever the player is farther than 1 unit, even without a hit, and
		// drops to 0 on the frame it comes within 1 unit.
		if (DistanceBtPlayer > 1f)
		{
			EnemyAttacked = 1;
		}
		if (DistanceBtPlayer < 1f)
		{
			transform.LookAt (Player.transform);
			if (EnemyAttacked == 1)
			{
				EnemyAttacked = 0;
			}
		}
		// Each frame this holds, another MakeEnemyToPlayer call is queued 0.1 s ahead, so the
		// chase follows the player with that lag.
		if (PlayerWithInRange)
		{
			if (TempBoolForPLayerInRange && !IsPlayerDead)
			{
				Invoke ("MakeEnemyToPlayer", 0.1f);
			}
		}
		// After a hit, only an enemy that started as a chaser stops chasing. The call to restore
		// PlayerWithInRange is scheduled either way.
		if (ThePlayerISAttacked > 0)
		{
			if (PlayerWithInRange)
			{
				if (!IsPlayerDead)
				{
					if (TempForStorePlayerInRange)
					{
						PlayerWithInRange = false;
					}
					ThePlayerISAttacked = 0;
					Invoke ("MakePlayerWithinrangeTrue", TimeToMakePlayerRangeTrue);
				}
			}
		}
		// A non-chasing enemy that is neither fleeing nor recovering from a fall stands idle
		// (RunValue 2) with its agent stopped.
		if (!PlayerWithInRange)
		{
			if (DistanceBtPlayer > 1f)
			{
				if (RunningAwayFromPlayer == 0)
				{
					if (NormalFall == 0)
					{
						if (!IsPlayerDead)
						{
							if (!RunAwayToTar)
							{
								m_Animator.SetInteger ("RunValue", 2);
								navmesh.Stop ();
							}
						}
					}
				}
			}
		}
		// NormalFall is set 2 s after a kick knockdown. An enemy that did not start as a chaser
		// then walks back to the player and, once within 1 unit, starts an attack and clears the
		// flag.
		if (NormalFall == 1)
		{
			if (RunningAwayFromPlayer == 0)
			{
				if (!TempForStorePlayerInRange)
				{
					if (!IsPlayerDead)
					{
						if (DistanceBtPlayer > 1f) 
						{
							navmesh.Resume ();
							navmesh.SetDestination (Player.transform.position);
							m_Animator.SetInteger ("RunValue", 1);
						}
						if (DistanceBtPlayer < 1f) 
						{
							AttackThePlayer ();
							m_Animator.SetInteger ("RunValue", 2);
							NormalFall = 0;
						}
					}
				}
			}
		}
		if (NormalFall == 0)
		{
			if (!PlayerWithInRange)
			{
				if (RunningAwayFromPlayer == 0)
				{
					if (!IsPlayerDead)
					{
						if (!RunAwayToTar)
						{
							if (DistanceBtPlayer < 1f) 
							{
								navmesh.Stop ();
							}
						}
					}
				}
			}
		}
	}

	/// <summary>
	/// Called after TimeToMakePlayerRangeTrue seconds. It resumes chasing and clears both the field
	/// and the PlayerPrefs copy of the hit flag.
	/// </summary>
	void MakePlayerWithinrangeTrue()
	{
		PlayerWithInRange = true;
		PlayerPrefs.SetInt ("ThePlayerISAttacked", 0);
		ThePlayerISAttacked = 0;
	}

	void MakeTempPlayerRangeTrue()
	{
		TempBoolForPLayerInRange = true;
	}

	/// <summary>
	/// Range(1, 10) yields 1 to 9. The roll is compared with RandomNumForAthOrRun, but both
	/// outcomes call AttackThePlayer.
	/// </summary>
	void CountForPlayerClose1()
	{
		int RandomAttackOrRun = UnityEngine.Random.Range (1, 10);
		if (RandomAttackOrRun <= RandomNumForAthOrRun)
		{
			AttackThePlayer ();
		}
		if (RandomAttackOrRun > RandomNumForAthOrRun)
		{
			AttackThePlayer ();
		}
	}

	void MakeCountForPlayeTrue()
	{
	}

	/// <summary>
	/// FallAndGetUpBool is false for 2.5 s after a kick knockdown, so the enemy does not chase
	/// while getting up. Within 1 unit, a non-target-running enemy stops and idles.
	/// </summary>
	void MakeEnemyToPlayer()
	{
		if (DistanceBtPlayer > 1f)
		{
			if (FallAndGetUpBool)
			{
				navmesh.SetDestination (Player.transform.position);
				navmesh.Resume ();
				transform.LookAt (Player.transform);
				m_Animator.SetInteger ("RunValue", 1);
			}
		}
		if (DistanceBtPlayer < 1f)
		{
			if (!RunAwayToTar)
			{
				m_Animator.SetInteger ("RunValue", 2);
				navmesh.Stop ();
			}
		}
	}

	/// <summary>
	/// Ends a punching spell. It stops the repeating punches, resets the hit counter and the
	/// CanAttack flag, and reopens the scheduling gates. TempToWait stays closed until MakeToAttack
	/// runs ToToWaitIdle seconds later, so a chasing enemy pauses before it can attack again.
	/// </summary>
	void MakePunchFalse()
	{
		PunchAttack = false;
		TempBoolForPunchAttack = true;
		CancelInvoke ("PunchAttak");
		CountForNoOfHits = 0;
		PlayerPrefs.SetInt ("CanAttack", 0);
		TempBoolForPlayerClose1 = true;
		TempBoolFrMkngPunchAtlFalse = true;
		Invoke ("MakeToAttack", ToToWaitIdle);
	}

	/// <summary>
	/// Same ending for a kicking spell.
	/// </summary>
	void MakeKickFalse()
	{
		KickAttack = false;
		TempBoolForKickAttack = true;
		CancelInvoke ("KickAttackFun");
		CountForNoOfHits = 0;
		PlayerPrefs.SetInt ("CanAttack", 0);
		TempBoolForPlayerClose1 = true;
		TempBoolFrMkngKickAtlFalse = true;
		Invoke ("MakeToAttack", ToToWaitIdle);
	}

	void MakeToAttack()
	{
		TempToWait = true;
		TempBoolForPlayerClose1 = true;
	}
	
	/// <summary>
	/// Called every 0.6 s. The number moves on only once the current state is past its halfway
	/// point; otherwise the same number is crossfaded again. After Punch5 plays, the count wraps to
	/// 0, so the next advance gives Punch1.
	/// </summary>
	void PunchAttak () 
	{
		if (m_Animator.GetCurrentAnimatorStateInfo (0).normalizedTime > 0.5f) {
			PunchingValue = PunchingValue + 1;
		}
		m_Animator.CrossFade ("Punch" + PunchingValue, 0.25f);
		if (PunchingValue >= 5)
		{
			PunchingValue = 0;
		}
	}
	/// <summary>
	/// Same stepping as PunchAttak with a 0.8 s period, wrapping after Kick3.
	/// </summary>
	void KickAttackFun () 
	{
		if (m_Animator.GetCurrentAnimatorStateInfo (0).normalizedTime > 0.5f) {
			KickValue = KickValue + 1;
		}
		m_Animator.CrossFade ("Kick" + KickValue, 0.25f);
		if (KickValue >= 3)
		{
			KickValue = 0;
		}
	}

	void MakeTempBoolTrue()
	{
		TempBoolForHit = true;
		TempBoolForResponce = true;
	}

	/// <summary>
	/// Reacts to the player's hand and leg colliders, but only while the player's Animator is in a
	/// matching attack state. A touch from an idle limb does nothing.
	/// </summary>
	void OnTriggerEnter(Collider Coll) 
	{
		if (Coll.gameObject.tag == "Hand") 
		{
			AnimatorStateInfo info = PlayerAnimator.GetCurrentAnimatorStateInfo (0);
			if (PlayerAnimator.GetCurrentAnimatorStateInfo (0).IsName ("SuperPower")) 
			{
				ThePlayerISAttacked = 1;
			}
		}
		if (Coll.gameObject.tag == "Hand") 
		{
			AnimatorStateInfo info = PlayerAnimator.GetCurrentAnimatorStateInfo (0);
			if (PlayerAnimator.GetCurrentAnimatorStateInfo (0).IsName ("Punch1") || PlayerAnimator.GetCurrentAnimatorStateInfo (0).IsName ("Punch2")
			    || PlayerAnimator.GetCurrentAnimatorStateInfo (0).IsName ("Punch3") || PlayerAnimator.GetCurrentAnimatorStateInfo (0).IsName ("Punch4")
			    || PlayerAnimator.GetCurrentAnimatorStateInfo (0).IsName ("Punch5")) 
			{
				// The sound gate allows at most one punch sound per 0.35 s, however many colliders
				// enter.
				if (TempBoolForSound)
				{
					SoundController.Static.PlayPunchSound ();
					TempBoolForSound = false;
					Invoke ("MakeSoundBoolTrue", 0.35f);
				}
                if (RunAwayToTar)
                {
					RunAwayToTar = false;
                }
                ThePlayerISAttacked = 1;
				EnemyAttacked = 1;
				int RandomView = UnityEngine.Random.Range (1, 4);
				// TempBoolForHit limits hit reactions to one per 0.8 s. Damage and the hit count
				// still apply on every entry.
				if (TempBoolForHit) 
				{
					int RandomView1 = UnityEngine.Random.Range (1, 4);
					m_Animator.CrossFade ("HitResponce" + RandomView, 0.25f);
					TempBoolForHit = false;
					Invoke ("MakeTempBoolTrue", 0.8f);
				}
				CountForNoOfHits = CountForNoOfHits + 1;
				// Each punch removes the player's stamina from health. With stamina 2 and health
				// 20, ten punches kill.
				HealthOfTheEnemy = HealthOfTheEnemy - (Player.gameObject.GetComponent<PlayerController> ().StaminaOfThePlayer);
				// The counter is compared with MaxHitsTaken; with MaxHitsTaken 3 the enemy answers
				// on the fourth hit. Both branches lead to AttackThePlayer.
				if (CountForNoOfHits > MaxHitsTaken)
				{
					
					if (TempBoolForResponce)
					{
                        if (!IntroLevel)
                        {
							Debug.Log ("EnemyAttacks");
							int RandomAttackOrRun = UnityEngine.Random.Range (1, 10);
							if (RandomAttackOrRun <= RandmNoOfAtckHands)
							{
								AttackThePlayer ();
							}
							if (RandomAttackOrRun > RandmNoOfAtckHands) 
							{
								AttackThePlayer ();
							}
							TempBoolForResponce = false;
						}
					}
				}
			}
		}

		if (Coll.gameObject.tag == "Leg") 
		{
			AnimatorStateInfo info = PlayerAnimator.GetCurrentAnimatorStateInfo (0);
			if (PlayerAnimator.GetCurrentAnimatorStateInfo (0).IsName ("Kick1") || PlayerAnimator.GetCurrentAnimatorStateInfo (0).IsName ("Kick2") || PlayerAnimator.GetCurrentAnimatorStateInfo (0).IsName ("Kick3")) 
			{
				if (TempBoolForSound)
				{
					SoundController.Static.PlayKickSound ();
					TempBoolForSound = false;
					Invoke ("MakeSoundBoolTrue", 0.5f);
				}
                if (RunAwayToTar)
                {
					RunAwayToTar = false;
                }
                ThePlayerISAttacked = 1;
				EnemyAttacked = 1;
				int RandomView = UnityEngine.Random.Range (1, 4);
				// A kick knockdown throws the enemy with a 2800 impulse and blocks chasing via
				// FallAndGetUpBool. The FallFunction1 call that restores chasing is cancelled
				// first, so a repeat knockdown restarts that 2.5 s window instead of ending it
				// early.
				if (TempBoolForHit) 
				{
					SoundController.Static.FAllDownSound ();
					CancelInvoke ("FallFunction1");
					FallAndGetUpBool = false;
					int RandomView1 = UnityEngine.Random.Range (1, 10);
					Invoke ("FallFunction", 2f);
					Invoke ("FallFunction1", 2.5f);
					m_Animator.CrossFade ("FallDown" + RandomView, 0.25f);
					gameObject.GetComponent<Rigidbody> ().constraints = RigidbodyConstraints.None;
					gameObject.GetComponent<Rigidbody>().isKinematic = false;
					gameObject.GetComponent<Rigidbody>().AddForce(Player.transform.forward * 2800f, ForceMode.Impulse);
					Invoke("FreezeRigidBody", 0.5f);
					TempBoolForHit = false;
					Invoke ("MakeTempBoolTrue", 0.8f);
				}
				CountForNoOfHits = CountForNoOfHits + 1;
				HealthOfTheEnemy = HealthOfTheEnemy - (Player.gameObject.GetComponent<PlayerController> ().StaminaOfThePlayer);
				// Same counter check as for punches, using RandmNoOfAtckLegs; both outcomes call
				// AttackThePlayer.
				if (CountForNoOfHits > MaxHitsTaken)
				{
					if (TempBoolForResponce) 
					{
						if (!IntroLevel)
						{
							int RandomAttackOrRun = UnityEngine.Random.Range (1, 10);
							if (RandomAttackOrRun <= RandmNoOfAtckLegs)
							{
								AttackThePlayer ();
							}
							if (RandomAttackOrRun > RandmNoOfAtckLegs) 
							{
								AttackThePlayer ();
							}
							TempBoolForResponce = false;
						}
					}
				}

				// Every kick hit, knockdown or not, also gives a small 25 push along the player's
				// forward direction.
				gameObject.GetComponent<Rigidbody> ().constraints = RigidbodyConstraints.None;
				gameObject.GetComponent<Rigidbody>().isKinematic = false;
				gameObject.GetComponent<Rigidbody>().AddForce(Player.transform.forward * 25f, ForceMode.Impulse);
				Invoke("FreezeRigidBody", 0.5f);
			}
		}
		// Spawns a flash prefab at whichever hand object matches the punch number, if an object
		// with that name exists in the scene.
		if (Coll.gameObject.tag == "Hand") 
		{
			AnimatorStateInfo info = PlayerAnimator.GetCurrentAnimatorStateInfo (0);
			if (PlayerAnimator.GetCurrentAnimatorStateInfo (0).IsName ("Punch1") || PlayerAnimator.GetCurrentAnimatorStateInfo (0).IsName ("Punch4")) 
			{
				GameObject RightHandEffect = GameObject.Find ("RightHandEffect");
				if (RightHandEffect) 
				{
					Debug.Log ("RightHandEffect");
					Instantiate (Resources.Load ("HitEffect1Flash"), RightHandEffect.transform.position, Quaternion.identity);
				}
			}
			if (PlayerAnimator.GetCurrentAnimatorStateInfo (0).IsName ("Punch2") || PlayerAnimator.GetCurrentAnimatorStateInfo (0).IsName ("Punch3")
			    || PlayerAnimator.GetCurrentAnimatorStateInfo (0).IsName ("Punch5")) 
			{
				GameObject LeftHandEffect = GameObject.Find ("LeftHandEffect");
				if (LeftHandEffect) 
				{
					Debug.Log ("RightHandEffect");
					Instantiate (Resources.Load ("HitEffect1Flash"), LeftHandEffect.transform.position, Quaternion.identity);
				}
			}
		}

		if (Coll.gameObject.tag == "Leg") 
		{
			AnimatorStateInfo info = PlayerAnimator.GetCurrentAnimatorStateInfo (0);
			if (PlayerAnimator.GetCurrentAnimatorStateInfo (0).IsName ("Kick1") || PlayerAnimator.GetCurrentAnimatorStateInfo (0).IsName ("Kick2")
			    || PlayerAnimator.GetCurrentAnimatorStateInfo (0).IsName ("Kick3")) 
			{
				GameObject RightLegEffect = GameObject.Find ("RightLegEffect");
				if (RightLegEffect) 
				{
					Instantiate (Resources.Load ("HitEffect1Flash"), RightLegEffect.transform.position, Quaternion.identity);
				}
			}
		}
	}

	void MakeSoundBoolTrue()
	{
		TempBoolForSound = true;
	}

	void FallFunction()
	{
		NormalFall = 1;
	}

	void FallFunction1()
	{
		FallAndGetUpBool = true;
	}

	/// <summary>
	/// Does nothing on the intro level or after death. Range(1, 10) gives 1 to 9. With
	/// RandomNumForPunchOrKick 3, rolls 1 to 3 start kicking (one in three) and 4 to 9 start
	/// punching. Update then schedules the chosen spell. Resetting CountForNoOfHits means the
	/// player must land MaxHitsTaken + 1 more hits to provoke the next response.
	/// </summary>
	void AttackThePlayer()
	{
        if (!IsPlayerDead)
        {
            if (!IntroLevel)
            {
				int RandomAttackOrRun = UnityEngine.Random.Range (1, 10);
				if (RandomAttackOrRun <= RandomNumForPunchOrKick) 
				{
					KickAttack = true;
				}
				if (RandomAttackOrRun > RandomNumForPunchOrKick) 
				{
					PunchAttack = true;
				}
				PlayerPrefs.SetInt ("CanAttack", 1);
				CountForNoOfHits = 0;
			}
        }
	}

	/// <summary>
	/// Flees to whichever point the enemy is not near. At 8 units from point 1 it heads there. At 3
	/// units it heads to point 2, unless it is also within 5 of point 2, in which case the last
	/// check sends it back to point 1. StopNavMesh ends the flight after 4 s.
	/// </summary>
	void RunAwayFromThePLayer()
	{
        if (!IsPlayerDead)
        {
            if (!IntroLevel)
            {
				RunningAwayFromPlayer = 1;
				m_Animator.SetInteger ("RunValue", 1);
				if (PlayerDistanceToTempPos1 > 5f)
				{
					navmesh.SetDestination (ToMovePos1.transform.position);
					transform.LookAt (ToMovePos1.transform);
				}
				if (PlayerDistanceToTempPos1 < 5f) 
				{
					navmesh.SetDestination (ToMovePos2.transform.position);
					transform.LookAt (ToMovePos2.transform);
				}
				if (PlayerDistanceToTempPos2 < 5f) 
				{
					navmesh.SetDestination (ToMovePos1.transform.position);
					transform.LookAt (ToMovePos1.transform);
				}
				CountForNoOfHits = 0;
				navmesh.Resume ();
				Invoke ("StopNavMesh", 4f);
			}
        }
	}

	/// <summary>
	/// Shared stop used after fleeing and at death. It clears the fleeing flag, reopens the
	/// close-range decision and switches to idle.
	/// </summary>
	void StopNavMesh()
	{
		RunningAwayFromPlayer = 0;
		TempBoolForPlayerClose1 = true;
		navmesh.Stop ();
		m_Animator.SetInteger ("RunValue", 2);
	}

	/// <summary>
	/// Ends the physics window opened by each knockback.
	/// </summary>
	void FreezeRigidBody()
	{
		gameObject.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezeAll;
		gameObject.GetComponent<Rigidbody>().isKinematic = true;
	}
}
