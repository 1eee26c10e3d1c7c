/*
 * Runs a road-block task. Cars tagged CarObj that enter this trigger are counted and retagged
 * "None", so each car counts once, and Update turns the count into the task result every frame.
 * The player's first entry starts a one-second Count timer; if the 145th tick comes while
 * CanAttackPlayer is still 0, four enemies appear. PlayerPrefs keys carry flags between scripts:
 * CallTargetLevel5 set to 1 shows the task panel once, and TempBool guards that.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class CountForRoadBlock : MonoBehaviour
{
	private void Start()
	{
		PlayerPrefs.SetInt("CanAttackPlayer", 0);
		PlayerPrefs.SetInt("ForPlayerHit", 0);
		PlayerPrefs.SetInt("CallTargetLevel5", 0);
		TempBool = true;
	}

	private void Update()
	{
		// Six or more blocked cars complete the task, so two cars counted in one frame still do.
		if (CountForRBlock >= 6)
		{
			PlayerPrefs.SetInt("CanAttackPlayer", 1);
			GameObject gameManager = GameObject.Find("GameManager");
			gameManager.GetComponent<GameManagerScript>().LockObj.gameObject.SetActive(false);
			gameManager.GetComponent<GameManagerScript>().UnLockObj.gameObject.SetActive(true);
			TaskObj.gameObject.SetActive(false);
		}
		// The equality holds only from the 145th Count tick until the next one, and during that
		// second Update activates the four enemies every frame.
		if (CountForEnemy == 145 && PlayerPrefs.GetInt("CanAttackPlayer") == 0)
		{
			EnemyObj1.gameObject.SetActive(true);
			EnemyObj2.gameObject.SetActive(true);
			EnemyObj3.gameObject.SetActive(true);
			EnemyObj4.gameObject.SetActive(true);
			TaskObj.gameObject.SetActive(false);
		}
		// Once RedEnemyObject no longer has an EnemyController, the second lock is swapped for its
		// unlock object every frame, and HomeObject is shown if it is assigned.
		if (!RedEnemyObject.gameObject.GetComponent<EnemyController>())
		{
			GameObject gameManager = GameObject.Find("GameManager");
			gameManager.GetComponent<GameManagerScript>().LockObj2.gameObject.SetActive(false);
			gameManager.GetComponent<GameManagerScript>().UnLockObj2.gameObject.SetActive(true);
			if (HomeObject)
			{
				HomeObject.gameObject.SetActive(true);
			}
		}
		if (PlayerPrefs.GetInt("CallTargetLevel5") == 1 && TempBool)
		{
			TaskObj.gameObject.SetActive(true);
			TempBool = false;
		}
		// TargetText shows the car count only while TaskObj is assigned.
		if (TaskObj)
		{
			TargetText.text = CountForRBlock.ToString();
		}
	}

	private void OnTriggerEnter(Collider coll)
	{
		if (coll.gameObject.tag == "CarObj")
		{
			CountForRBlock++;
			coll.gameObject.tag = "None";
		}
		// The ForPlayerHit flag stops later player entries from starting more InvokeRepeating
		// timers.
		if (coll.gameObject.transform.name == "Player" && PlayerPrefs.GetInt("ForPlayerHit") == 0)
		{
			Debug.Log("PlayerHits");
			InvokeRepeating("Count", 0f, 1f);
			PlayerPrefs.SetInt("ForPlayerHit", 1);
		}
	}

	private void Count()
	{
		CountForEnemy++;
		// Remaining seconds are 145 minus ticks. After 20 ticks, 125 remain: 125 % 60 = 5 and
		// (int)(125 / 60) = 2, shown as 02:05. Past tick 145 the value goes negative, and Math.Abs
		// shows the overrun; for example, -5 displays as 00:05.
		roundedRestSeconds = Mathf.CeilToInt(145 - CountForEnemy);
		displaySeconds = Math.Abs(roundedRestSeconds % 60f);
		displayMinutes = Math.Abs((int)(roundedRestSeconds / 60f));
		TimeText.text = string.Format("{0:00}:{1:00}", displayMinutes, displaySeconds);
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
