using UnityEngine;

/// <summary>
/// The fighter on "Player". Punches and kicks step through their animation states and set
/// PlayerAttacking to 1 for MoveTime seconds; punches fill PunchValue toward 100 for the super
/// power. An object in reach of CheckingWhichObjToLift can be lifted to LiftToObj and thrown.
/// Reads IsJump (a jump request) and CanAttack (an enemy's attack landing every HitTime seconds
/// for the enemy's stamina in health).
/// </summary>
public class PlayerController : MonoBehaviour {

	public float HealthOfThePlayer = 100.0f;
	public float StaminaOfThePlayer = 1.0f;
	public float MoveTime = 0.5f;
	public int PunchStep = 10;
	public float ThrowForce = 20.0f;
	public float HitTime = 0.6f;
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
		if(PlayerPrefs.GetInt("CanAttack") == 1 && Time.time >= nextHit && EnemyController.Instance){
			nextHit = Time.time + HitTime;
			HealthOfThePlayer = Mathf.Clamp(HealthOfThePlayer - EnemyController.Instance.StaminaOfTheEnemy, 0, 100);
		}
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
