using UnityEngine;

/// <summary>
/// The fighter on "Player". Punches and kicks step through their animation states and set
/// PlayerAttacking to 1 for MoveTime seconds; punches fill PunchValue toward 100 for the super
/// power. An object in reach of CheckingWhichObjToLift can be lifted to LiftToObj and thrown.
/// Reads IsJump (a jump request) and CanAttack (an enemy's attack landing every HitTime seconds:
/// the nearest attacking enemy's stamina in health, or StaminaOfEnemyController1 for that kind).
/// Walks at WalkSpeed along the joystick's NewTouch.InputVector, facing where it goes.
/// </summary>
public class PlayerController : MonoBehaviour {

	public float HealthOfThePlayer = 100.0f;
	public float StaminaOfThePlayer = 1.0f;
	public float MoveTime = 0.5f;
	public int PunchStep = 10;
	public float ThrowForce = 20.0f;
	public float HitTime = 0.6f;
	public float StaminaOfEnemyController1 = 1.0f;
	public float WalkSpeed = 4.0f;
	bool walking;
	GameObject LiftedObj;
	Animator anim;
	int punch;
	int kick;
	float nextHit;

	void Start () {
		anim = GetComponent<Animator>();
		PlayerPrefs.SetInt("PlayerAttacking", 0);
		PlayerPrefs.SetInt("LiftedTheObject", 0);
	}

	void Update () {
		if(PlayerPrefs.GetInt("IsJump") == 1){
			anim.CrossFade("Jump", 0.1f);
			PlayerPrefs.SetInt("IsJump", 0);
		}
		if(PlayerPrefs.GetInt("CanAttack") == 1 && Time.time >= nextHit){
			Component attacker = null;
			float cost = 0;
			foreach(EnemyController enemy in FindObjectsOfType<EnemyController>())
				if((enemy.PunchAttack || enemy.KickAttack) && Nearer(enemy, attacker)){
					attacker = enemy;
					cost = enemy.StaminaOfTheEnemy;
				}
			foreach(EnemyController1 enemy in FindObjectsOfType<EnemyController1>())
				if((enemy.PunchAttack || enemy.KickAttack) && Nearer(enemy, attacker)){
					attacker = enemy;
					cost = StaminaOfEnemyController1;
				}
			if(attacker){
				nextHit = Time.time + HitTime;
				HealthOfThePlayer = Mathf.Clamp(HealthOfThePlayer - cost, 0, 100);
			}
		}
		if(NewTouch.InputVector != Vector3.zero){
			transform.position += NewTouch.InputVector * WalkSpeed * Time.deltaTime;
			transform.rotation = Quaternion.LookRotation(NewTouch.InputVector);
			if(!walking)
				anim.CrossFade("Run", 0.1f);
			walking = true;
		} else if(walking){
			walking = false;
			anim.CrossFade("Idle", 0.1f);
		}
	}

	bool Nearer (Component enemy, Component than) {
		return !than || Vector3.Distance(transform.position, enemy.transform.position) < Vector3.Distance(transform.position, than.transform.position);
	}

	void Attack (string state) {
		anim.CrossFade(state, 0.1f);
		PlayerPrefs.SetInt("PlayerAttacking", 1);
		CancelInvoke("EndMove");
		Invoke("EndMove", MoveTime);
	}

	void EndMove () {
		PlayerPrefs.SetInt("PlayerAttacking", 0);
		anim.CrossFade("Idle", 0.1f);
	}

	public void PunchFunction () {
		punch = punch % 5 + 1;
		Attack("Punch" + punch);
		PlayerPrefs.SetInt("PunchValue", Mathf.Clamp(PlayerPrefs.GetInt("PunchValue") + PunchStep, 0, 100));
	}

	public void KickFunction () {
		kick = kick % 3 + 1;
		Attack("Kick" + kick);
	}

	public void SuperPowerFunction () {
		Attack("SuperPower");
		PlayerPrefs.SetInt("PunchValue", 0);
	}

	public void LiftUpFunction () {
		CheckingWhichObjToLift reach = GetComponentInChildren<CheckingWhichObjToLift>();
		if(LiftedObj || !reach || !reach.LiftableObj)
			return;
		LiftedObj = reach.LiftableObj;
		if(LiftedObj.GetComponent<Rigidbody>())
			LiftedObj.GetComponent<Rigidbody>().isKinematic = true;
		LiftedObj.transform.parent = reach.LiftToObj.transform;
		LiftedObj.transform.position = reach.LiftToObj.transform.position;
		anim.CrossFade("LiftUp", 0.1f);
		PlayerPrefs.SetInt("LiftedTheObject", 1);
	}

	public void ThrowFunction () {
		if(!LiftedObj)
			return;
		LiftedObj.transform.parent = null;
		Rigidbody rb = LiftedObj.GetComponent<Rigidbody>();
		if(rb){
			rb.isKinematic = false;
			rb.AddForce(transform.forward * ThrowForce, ForceMode.VelocityChange);
		}
		LiftedObj = null;
		anim.CrossFade("Throw", 0.1f);
		PlayerPrefs.SetInt("LiftedTheObject", 0);
	}
}
