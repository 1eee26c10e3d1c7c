using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Drives the road-block level: counts cars thrown into the block, starts a 145-second countdown on
/// the player's first touch, and swaps lock/unlock icons on GameManager.
/// </summary>
public class CountForRoadBlock : MonoBehaviour
{
	private void Start()
	{
		PlayerPrefs.SetInt("CanAttackPlayer", 0);
		PlayerPrefs.SetInt("ForPlayerHit", 0);
		PlayerPrefs.SetInt("CallTargetLevel5", 0);
		this.TempBool = true;
	}

	private void Update()
	{
		// Six or more blocked cars complete the task, so two cars counted in one frame still do.
		if (this.CountForRBlock >= 6)
		{
			PlayerPrefs.SetInt("CanAttackPlayer", 1);
			GameObject gameObject = GameObject.Find("GameManager");
			gameObject.gameObject.GetComponent<GameManagerScript>().LockObj.gameObject.SetActive(false);
			gameObject.gameObject.GetComponent<GameManagerScript>().UnLockObj.gameObject.SetActive(true);
			this.TaskObj.gameObject.SetActive(false);
		}
		// When the countdown reaches 145 before the task is done, all four enemies appear.
		if (this.CountForEnemy == 145 && PlayerPrefs.GetInt("CanAttackPlayer") == 0)
		{
			this.EnemyObj1.gameObject.SetActive(true);
			this.EnemyObj2.gameObject.SetActive(true);
			this.EnemyObj3.gameObject.SetActive(true);
			this.EnemyObj4.gameObject.SetActive(true);
			this.TaskObj.gameObject.SetActive(false);
		}
		// Once the red enemy's EnemyController is gone, the second lock opens and the home object
		// shows.
		if (!this.RedEnemyObject.gameObject.GetComponent<EnemyController>())
		{
			GameObject gameObject2 = GameObject.Find("GameManager");
			gameObject2.gameObject.GetComponent<GameManagerScript>().LockObj2.gameObject.SetActive(false);
			gameObject2.gameObject.GetComponent<GameManagerScript>().UnLockObj2.gameObject.SetActive(true);
			if (this.HomeObject)
			{
				this.HomeObject.gameObject.SetActive(true);
			}
		}
		// TempBool makes the task panel show only once after CallTargetLevel5 becomes 1.
		if (PlayerPrefs.GetInt("CallTargetLevel5") == 1 && this.TempBool)
		{
			this.TaskObj.gameObject.SetActive(true);
			this.TempBool = false;
		}
		if (this.TaskObj)
		{
			this.TargetText.text = this.CountForRBlock.ToString();
		}
	}

	private void OnTriggerEnter(Collider coll)
	{
		if (coll.gameObject.tag == "CarObj")
		{
			this.CountForRBlock++;
			// Retagging stops the same car from counting twice.
			coll.gameObject.tag = "None";
		}
		// ForPlayerHit keeps InvokeRepeating from being started again on later touches.
		if (coll.gameObject.transform.name == "Player" && PlayerPrefs.GetInt("ForPlayerHit") == 0)
		{
			Debug.Log("PlayerHits");
			base.InvokeRepeating("Count", 0f, 1f);
			PlayerPrefs.SetInt("ForPlayerHit", 1);
		}
	}

	/// <summary>
	/// Runs once a second; remaining = 145 - CountForEnemy, e.g. 20 ticks give 125 s shown as
	/// 02:05. After 145 it keeps running and Abs shows the overrun as a positive time.
	/// </summary>
	private void Count()
	{
		this.CountForEnemy++;
		this.roundedRestSeconds = Mathf.CeilToInt((float)(145 - this.CountForEnemy));
		this.displaySeconds = Math.Abs(this.roundedRestSeconds % 60f);
		this.displayMinutes = Math.Abs((int)(this.roundedRestSeconds / 60f));
		this.TimeText.text = string.Format("{0:00}:{1:00}", this.displayMinutes, this.displaySeconds);
	}

	public int CountForRBlock;

	public int CountForEnemy;

	public GameObject EnemyObj1;

	public GameObject EnemyObj2;

	public GameObject EnemyObj3;

	public GameObject EnemyObj4;

	public GameObject KeyObject;

	public GameObject RedEnemyObject;

	public GameObject HomeObject;

	public GameObject TaskObj;

	public Text TimeText;

	public Text TargetText;

	public bool TempBool;

	public float displaySeconds;

	public float displayMinutes;

	public float roundedRestSeconds;
}
