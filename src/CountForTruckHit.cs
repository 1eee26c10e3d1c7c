using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Counts liftable objects thrown at a truck and runs the per-level outcome once the count matches
/// MaxCountForLevelCom.
/// </summary>
public class CountForTruckHit : MonoBehaviour
{
	private void Start()
	{
		// NoOfHits is static and survives scene loads, so each scene start must zero it.
		CountForTruckHit.NoOfHits = 0;
		this.TempBoolForLevel9 = true;
		this.TempBoolForkey1 = true;
	}

	private void Update()
	{
		// Each level reveals enemies at its own hit counts; checks use ==, so a later hit past a
		// threshold still leaves the earlier enemy active.
		if (Application.loadedLevelName == "Level9")
		{
			if (CountForTruckHit.NoOfHits == 1)
			{
				this.MakeEnemy1Active.gameObject.SetActive(true);
			}
			if (CountForTruckHit.NoOfHits == 3)
			{
				this.MakeEnemy2Active.gameObject.SetActive(true);
			}
			if (CountForTruckHit.NoOfHits == 5)
			{
				this.MakeEnemy3Active.gameObject.SetActive(true);
			}
		}
		if (Application.loadedLevelName == "Level11")
		{
			if (CountForTruckHit.NoOfHits == 1)
			{
				this.MakeEnemy1Active.gameObject.SetActive(true);
			}
			if (CountForTruckHit.NoOfHits == 2)
			{
				this.MakeEnemy2Active.gameObject.SetActive(true);
			}
			if (CountForTruckHit.NoOfHits == 4)
			{
				this.MakeEnemy3Active.gameObject.SetActive(true);
			}
			if (CountForTruckHit.NoOfHits == 5)
			{
				this.MakeEnemy4Active.gameObject.SetActive(true);
			}
		}
		if (Application.loadedLevelName == "Level15")
		{
			if (CountForTruckHit.NoOfHits == 1)
			{
				this.MakeEnemy1Active.gameObject.SetActive(true);
			}
			if (CountForTruckHit.NoOfHits == 2)
			{
				this.MakeEnemy2Active.gameObject.SetActive(true);
			}
			if (CountForTruckHit.NoOfHits == 4)
			{
				this.MakeEnemy3Active.gameObject.SetActive(true);
			}
		}
		if (Application.loadedLevelName == "Level19")
		{
			if (CountForTruckHit.NoOfHits == 1)
			{
				this.MakeEnemy1Active.gameObject.SetActive(true);
			}
			if (CountForTruckHit.NoOfHits == 2)
			{
				this.MakeEnemy2Active.gameObject.SetActive(true);
			}
			if (CountForTruckHit.NoOfHits == 4)
			{
				this.MakeEnemy3Active.gameObject.SetActive(true);
			}
		}
		if (Application.loadedLevelName == "Level20")
		{
			if (CountForTruckHit.NoOfHits == 1)
			{
				this.MakeEnemy1Active.gameObject.SetActive(true);
			}
			if (CountForTruckHit.NoOfHits == 2)
			{
				this.MakeEnemy2Active.gameObject.SetActive(true);
			}
			if (CountForTruckHit.NoOfHits == 4)
			{
				this.MakeEnemy3Active.gameObject.SetActive(true);
			}
		}
	}

	/// <summary>
	/// Called 1.5 s after the Level9 finish so the explosion plays before the truck vanishes.
	/// </summary>
	private void MakeTruckFalse()
	{
		Debug.Log("Hitt The Truck");
		this.Truck.gameObject.SetActive(false);
	}

	private void OnCollisionEnter(Collision Coll)
	{
		if (Coll.gameObject.tag == "LiftableObj")
		{
			Debug.Log("AAAAA");
			CountForTruckHit.NoOfHits++;
			GameObject gameObject = UnityEngine.Object.Instantiate(Resources.Load("Smoke"), Coll.contacts[0].point, Quaternion.identity) as GameObject;
			gameObject.transform.parent = base.gameObject.transform;
			// Retagged and its damage script disabled so one thrown object registers only one hit.
			Coll.gameObject.tag = "None";
			if (Coll.gameObject.GetComponent<CarScriptForDertroyotherObj>())
			{
				Coll.gameObject.GetComponent<CarScriptForDertroyotherObj>().enabled = false;
			}
			if (Application.loadedLevelName == "Level9" && CountForTruckHit.NoOfHits == this.MaxCountForLevelCom)
			{
				if (this.HealthOfTheTruck)
				{
					this.HealthOfTheTruck.gameObject.SetActive(false);
				}
				this.ExplosionEffect.gameObject.SetActive(true);
				this.Truck.gameObject.GetComponent<Animator>().enabled = false;
				GameObject gameObject2 = GameObject.Find("GameManager");
				gameObject2.gameObject.GetComponent<GameManagerScript>().LockObj.gameObject.SetActive(false);
				gameObject2.gameObject.GetComponent<GameManagerScript>().UnLockObj.gameObject.SetActive(true);
				gameObject2.gameObject.GetComponent<GameManagerScript>().NoOfTasksCompleted = gameObject2.gameObject.GetComponent<GameManagerScript>().NoOfTasksCompleted + 1;
				this.TempBoolForLevel9 = false;
				base.Invoke("MakeTruckFalse", 1.5f);
			}
			if (Application.loadedLevelName == "Level11" && CountForTruckHit.NoOfHits == this.MaxCountForLevelCom)
			{
				if (this.HealthOfTheTruck)
				{
					this.HealthOfTheTruck.gameObject.SetActive(false);
				}
				GameObject gameObject3 = GameObject.Find("GameManager");
				gameObject3.gameObject.GetComponent<GameManagerScript>().LockObj.gameObject.SetActive(false);
				gameObject3.gameObject.GetComponent<GameManagerScript>().UnLockObj.gameObject.SetActive(true);
				this.ExplosionEffect.gameObject.SetActive(true);
				this.Car1.gameObject.SetActive(false);
				this.Car2.gameObject.SetActive(false);
				this.Car3.gameObject.SetActive(false);
				this.Car4.gameObject.SetActive(false);
				this.Car5.gameObject.SetActive(false);
			}
			if (Application.loadedLevelName == "Level10" && CountForTruckHit.NoOfHits == this.MaxCountForLevelCom)
			{
				GameObject gameObject4 = UnityEngine.Object.Instantiate(Resources.Load("Explosion"), Coll.contacts[0].point, Quaternion.identity) as GameObject;
				gameObject4.transform.parent = this.Truck.transform;
				// TempBoolForkey1 keeps the key from being reactivated.
				if (this.KeyObject && this.TempBoolForkey1)
				{
					this.KeyObject.gameObject.SetActive(true);
					this.TempBoolForkey1 = false;
				}
			}
			if (Application.loadedLevelName == "Level12" && CountForTruckHit.NoOfHits == this.MaxCountForLevelCom)
			{
				GameObject gameObject5 = UnityEngine.Object.Instantiate(Resources.Load("Explosion"), Coll.contacts[0].point, Quaternion.identity) as GameObject;
				gameObject5.transform.parent = this.Truck.transform;
				base.Invoke("MakeTruckFalse", 1.5f);
				if (this.KeyObject && this.TempBoolForkey1)
				{
					this.KeyObject.gameObject.SetActive(true);
					this.TempBoolForkey1 = false;
				}
			}
			if (Application.loadedLevelName == "Level15" && CountForTruckHit.NoOfHits == this.MaxCountForLevelCom)
			{
				if (this.HealthOfTheTruck)
				{
					this.HealthOfTheTruck.gameObject.SetActive(false);
				}
				GameObject gameObject6 = GameObject.Find("GameManager");
				gameObject6.gameObject.GetComponent<GameManagerScript>().LockObj.gameObject.SetActive(false);
				gameObject6.gameObject.GetComponent<GameManagerScript>().UnLockObj.gameObject.SetActive(true);
				this.HelicopterObj.gameObject.GetComponent<MeshRenderer>().enabled = false;
				this.HelicopterObj1.gameObject.GetComponent<MeshRenderer>().enabled = false;
				this.HelicopterObj2.gameObject.GetComponent<MeshRenderer>().enabled = false;
				this.Explosion.gameObject.SetActive(true);
				// Unlike the other levels, Level15 shows the key without checking TempBoolForkey1.
				if (this.KeyObject)
				{
					this.KeyObject.gameObject.SetActive(true);
					this.TempBoolForkey1 = false;
				}
			}
			if (Application.loadedLevelName == "Level19" && CountForTruckHit.NoOfHits == this.MaxCountForLevelCom)
			{
				if (this.HealthOfTheTruck)
				{
					this.HealthOfTheTruck.gameObject.SetActive(false);
				}
				GameObject gameObject7 = GameObject.Find("GameManager");
				gameObject7.gameObject.GetComponent<GameManagerScript>().LockObj.gameObject.SetActive(false);
				gameObject7.gameObject.GetComponent<GameManagerScript>().UnLockObj.gameObject.SetActive(true);
				this.HelicopterObj.gameObject.GetComponent<MeshRenderer>().enabled = false;
				this.HelicopterObj1.gameObject.SetActive(false);
				this.Explosion.gameObject.SetActive(true);
				if (this.KeyObject && this.TempBoolForkey1)
				{
					this.KeyObject.gameObject.SetActive(true);
					this.TempBoolForkey1 = false;
				}
			}
			if (Application.loadedLevelName == "Level20" && CountForTruckHit.NoOfHits == this.MaxCountForLevelCom)
			{
				if (this.HealthOfTheTruck)
				{
					this.HealthOfTheTruck.gameObject.SetActive(false);
				}
				GameObject gameObject8 = GameObject.Find("GameManager");
				gameObject8.gameObject.GetComponent<GameManagerScript>().LockObj.gameObject.SetActive(false);
				gameObject8.gameObject.GetComponent<GameManagerScript>().UnLockObj.gameObject.SetActive(true);
				this.MakeEnemy4Active.gameObject.SetActive(true);
				this.HelicopterObj.gameObject.GetComponent<MeshRenderer>().enabled = false;
				this.HelicopterObj1.gameObject.SetActive(false);
				this.Explosion.gameObject.SetActive(true);
				if (this.KeyObject && this.TempBoolForkey1)
				{
					this.KeyObject.gameObject.SetActive(true);
					this.TempBoolForkey1 = false;
				}
			}
		}
	}

	public static int NoOfHits;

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
