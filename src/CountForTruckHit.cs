/*
 * Counts hits on a target by objects tagged LiftableObj and reacts by scene name. Each collision
 * increments the static NoOfHits, spawns a "Smoke" resource at the contact point, retags the
 * object "None" and disables its CarScriptForDertroyotherObj. Update activates enemy objects at
 * hit counts that differ by level. When the count equals MaxCountForLevelCom, a level-specific
 * branch swaps GameManagerScript lock objects for unlock objects, shows explosions or reveals
 * KeyObject. NoOfHits is static, so every instance adds to one shared count, and Start on any
 * instance resets it.
 */
using UnityEngine;
using UnityEngine.UI;

public class CountForTruckHit : MonoBehaviour
{
	private void Start()
	{
		// A static field keeps its value across scene loads, so this reset makes each level start
		// counting from zero.
		NoOfHits = 0;
		TempBoolForLevel9 = true;
		TempBoolForkey1 = true;
	}

	private void Update()
	{
		// Enemies are activated by exact equality. The enemy for a count is set active every frame
		// while NoOfHits stays at that count, and nothing here turns an earlier enemy off. For
		// example, in Level11 (thresholds 1, 2, 4, 5), after 4 hits enemies 1 to 3 are active.
		if (Application.loadedLevelName == "Level9")
		{
			if (NoOfHits == 1)
			{
				MakeEnemy1Active.gameObject.SetActive(true);
			}
			if (NoOfHits == 3)
			{
				MakeEnemy2Active.gameObject.SetActive(true);
			}
			if (NoOfHits == 5)
			{
				MakeEnemy3Active.gameObject.SetActive(true);
			}
		}
		if (Application.loadedLevelName == "Level11")
		{
			if (NoOfHits == 1)
			{
				MakeEnemy1Active.gameObject.SetActive(true);
			}
			if (NoOfHits == 2)
			{
				MakeEnemy2Active.gameObject.SetActive(true);
			}
			if (NoOfHits == 4)
			{
				MakeEnemy3Active.gameObject.SetActive(true);
			}
			if (NoOfHits == 5)
			{
				MakeEnemy4Active.gameObject.SetActive(true);
			}
		}
		if (Application.loadedLevelName == "Level15")
		{
			if (NoOfHits == 1)
			{
				MakeEnemy1Active.gameObject.SetActive(true);
			}
			if (NoOfHits == 2)
			{
				MakeEnemy2Active.gameObject.SetActive(true);
			}
			if (NoOfHits == 4)
			{
				MakeEnemy3Active.gameObject.SetActive(true);
			}
		}
		if (Application.loadedLevelName == "Level19")
		{
			if (NoOfHits == 1)
			{
				MakeEnemy1Active.gameObject.SetActive(true);
			}
			if (NoOfHits == 2)
			{
				MakeEnemy2Active.gameObject.SetActive(true);
			}
			if (NoOfHits == 4)
			{
				MakeEnemy3Active.gameObject.SetActive(true);
			}
		}
		if (Application.loadedLevelName == "Level20")
		{
			if (NoOfHits == 1)
			{
				MakeEnemy1Active.gameObject.SetActive(true);
			}
			if (NoOfHits == 2)
			{
				MakeEnemy2Active.gameObject.SetActive(true);
			}
			if (NoOfHits == 4)
			{
				MakeEnemy3Active.gameObject.SetActive(true);
			}
		}
	}

	/// <summary>
	/// Called through Invoke 1.5 seconds after the final hit in Level9 and Level12, so the
	/// explosion shows before the truck is hidden.
	/// </summary>
	private void MakeTruckFalse()
	{
		Debug.Log("Hitt The Truck");
		Truck.gameObject.SetActive(false);
	}

	private void OnCollisionEnter(Collision Coll)
	{
		if (Coll.gameObject.tag == "LiftableObj")
		{
			Debug.Log("AAAAA");
			NoOfHits++;
			// The smoke is parented to this object so it moves with the target.
			GameObject smoke = Instantiate(Resources.Load("Smoke"), Coll.contacts[0].point, Quaternion.identity) as GameObject;
			smoke.transform.parent = transform;
			// Retagging to "None" stops the same object from counting again. It also stops
			// matching the LiftableObj tag checks used for lifting.
			Coll.gameObject.tag = "None";
			if (Coll.gameObject.GetComponent<CarScriptForDertroyotherObj>())
			{
				Coll.gameObject.GetComponent<CarScriptForDertroyotherObj>().enabled = false;
			}
			// Completion uses ==, so each level branch runs once, on the hit that reaches
			// MaxCountForLevelCom; later hits skip it.
			if (Application.loadedLevelName == "Level9" && NoOfHits == MaxCountForLevelCom)
			{
				if (HealthOfTheTruck)
				{
					HealthOfTheTruck.gameObject.SetActive(false);
				}
				ExplosionEffect.gameObject.SetActive(true);
				Truck.gameObject.GetComponent<Animator>().enabled = false;
				GameObject gameManager = GameObject.Find("GameManager");
				gameManager.GetComponent<GameManagerScript>().LockObj.gameObject.SetActive(false);
				gameManager.GetComponent<GameManagerScript>().UnLockObj.gameObject.SetActive(true);
				// Of these branches, only Level9 increments NoOfTasksCompleted.
				gameManager.GetComponent<GameManagerScript>().NoOfTasksCompleted = gameManager.GetComponent<GameManagerScript>().NoOfTasksCompleted + 1;
				TempBoolForLevel9 = false;
				Invoke("MakeTruckFalse", 1.5f);
			}
			if (Application.loadedLevelName == "Level11" && NoOfHits == MaxCountForLevelCom)
			{
				if (HealthOfTheTruck)
				{
					HealthOfTheTruck.gameObject.SetActive(false);
				}
				GameObject gameManager = GameObject.Find("GameManager");
				gameManager.GetComponent<GameManagerScript>().LockObj.gameObject.SetActive(false);
				gameManager.GetComponent<GameManagerScript>().UnLockObj.gameObject.SetActive(true);
				ExplosionEffect.gameObject.SetActive(true);
				Car1.gameObject.SetActive(false);
				Car2.gameObject.SetActive(false);
				Car3.gameObject.SetActive(false);
				Car4.gameObject.SetActive(false);
				Car5.gameObject.SetActive(false);
			}
			// In Level10 the final hit spawns an explosion parented to Truck. It does not hide the
			// truck or change the lock objects.
			if (Application.loadedLevelName == "Level10" && NoOfHits == MaxCountForLevelCom)
			{
				GameObject explosion = Instantiate(Resources.Load("Explosion"), Coll.contacts[0].point, Quaternion.identity) as GameObject;
				explosion.transform.parent = Truck.transform;
				// KeyObject is optional. TempBoolForkey1 records that the key has been shown.
				if (KeyObject && TempBoolForkey1)
				{
					KeyObject.gameObject.SetActive(true);
					TempBoolForkey1 = false;
				}
			}
			if (Application.loadedLevelName == "Level12" && NoOfHits == MaxCountForLevelCom)
			{
				GameObject explosion = Instantiate(Resources.Load("Explosion"), Coll.contacts[0].point, Quaternion.identity) as GameObject;
				explosion.transform.parent = Truck.transform;
				Invoke("MakeTruckFalse", 1.5f);
				if (KeyObject && TempBoolForkey1)
				{
					KeyObject.gameObject.SetActive(true);
					TempBoolForkey1 = false;
				}
			}
			if (Application.loadedLevelName == "Level15" && NoOfHits == MaxCountForLevelCom)
			{
				if (HealthOfTheTruck)
				{
					HealthOfTheTruck.gameObject.SetActive(false);
				}
				GameObject gameManager = GameObject.Find("GameManager");
				gameManager.GetComponent<GameManagerScript>().LockObj.gameObject.SetActive(false);
				gameManager.GetComponent<GameManagerScript>().UnLockObj.gameObject.SetActive(true);
				// Level15 turns off the helicopters' renderers but leaves the objects active.
				// Level19 and Level20 deactivate HelicopterObj1 entirely.
				HelicopterObj.gameObject.GetComponent<MeshRenderer>().enabled = false;
				HelicopterObj1.gameObject.GetComponent<MeshRenderer>().enabled = false;
				HelicopterObj2.gameObject.GetComponent<MeshRenderer>().enabled = false;
				Explosion.gameObject.SetActive(true);
				if (KeyObject)
				{
					KeyObject.gameObject.SetActive(true);
					TempBoolForkey1 = false;
				}
			}
			if (Application.loadedLevelName == "Level19" && NoOfHits == MaxCountForLevelCom)
			{
				if (HealthOfTheTruck)
				{
					HealthOfTheTruck.gameObject.SetActive(false);
				}
				GameObject gameManager = GameObject.Find("GameManager");
				gameManager.GetComponent<GameManagerScript>().LockObj.gameObject.SetActive(false);
				gameManager.GetComponent<GameManagerScript>().UnLockObj.gameObject.SetActive(true);
				HelicopterObj.gameObject.GetComponent<MeshRenderer>().enabled = false;
				HelicopterObj1.gameObject.SetActive(false);
				Explosion.gameObject.SetActive(true);
				if (KeyObject && TempBoolForkey1)
				{
					KeyObject.gameObject.SetActive(true);
					TempBoolForkey1 = false;
				}
			}
			if (Application.loadedLevelName == "Level20" && NoOfHits == MaxCountForLevelCom)
			{
				if (HealthOfTheTruck)
				{
					HealthOfTheTruck.gameObject.SetActive(false);
				}
				GameObject gameManager = GameObject.Find("GameManager");
				gameManager.GetComponent<GameManagerScript>().LockObj.gameObject.SetActive(false);
				gameManager.GetComponent<GameManagerScript>().UnLockObj.gameObject.SetActive(true);
				// Level20 shows its fourth enemy only on completion; Update's thresholds for that
				// level cover just three.
				MakeEnemy4Active.gameObject.SetActive(true);
				HelicopterObj.gameObject.GetComponent<MeshRenderer>().enabled = false;
				HelicopterObj1.gameObject.SetActive(false);
				Explosion.gameObject.SetActive(true);
				if (KeyObject && TempBoolForkey1)
				{
					KeyObject.gameObject.SetActive(true);
					TempBoolForkey1 = false;
				}
			}
		}
	}

	public static int NoOfHits;

	/// <summary>
	/// The number of hits that completes the level, set per scene.
	/// </summary>
	public int MaxCountForLevelCom;

	public GameObject Truck;

	public GameObject MakeEnemy1Active;

	public GameObject MakeEnemy2Active;

	public GameObject MakeEnemy3Active;

	public GameObject KeyObject;

	public GameObject MakeEnemy4Active;

	public GameObject ExplosionEffect;

	public GameObject CarsObject;

	public GameObject Car1;

	public GameObject Car2;

	public GameObject Car3;

	public GameObject Car4;

	public GameObject Car5;

	public GameObject HelicopterObj;

	public GameObject Explosion;

	public GameObject HelicopterObj1;

	public GameObject HelicopterObj2;

	public bool TempBoolForLevel9;

	public bool TempBoolForkey1;

	public Text TempText;

	public GameObject HealthOfTheTruck;
}
