/*
 * Runs the in-level enemy sequence: the enemies in AllEnemies are fought one at a time, each with
 * the health bar in AllEnemyHealths at the same index. Update watches the current enemy's
 * EnemyController health. When that health reaches zero, it counts the kill, hides the bar,
 * activates the next enemy and bar, and resets the bar's reference health. After the last enemy,
 * it schedules the "LevelComplete" scene. The IsLevel flag set in the scene picks the branch:
 * level 1 chains one enemy, level 2 two and level 3 three.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class NewGameMAnager : MonoBehaviour
{

	public bool IsLevel1;
	public bool IsLevel2;
	public bool IsLevel3;
	public bool IsLevel4;
	public bool IsLevel5;

	public bool IsLevel6;
	public bool IsLevel7;
	public bool IsLevel8;
	public bool IsLevel9;
	public bool IsLevel10;

	public bool IsLevel11;
	public bool IsLevel12;
	public bool IsLevel13;
	public bool IsLevel14;
	public bool IsLevel15;

	public GameObject[] AllEnemies;
	public GameObject[] AllEnemyHealths;
	/// <summary>
	/// Number of enemies killed so far; it also selects which health bar Update refreshes.
	/// </summary>
	public int TotalEnemiesDead;
	public int TotalTarget;

	/// <summary>
	/// One-shot guards, one per enemy: health stays at or below zero on later frames, so without
	/// them the same kill would be counted and its follow-up repeated every frame.
	/// </summary>
	public bool TempBool1, TempBool2, TempBool3, TempBool4;

	/// <summary>
	/// Starting health of the enemy being fought, used as the 100 % reference for its bar; it is
	/// captured here from enemy 0 and replaced whenever the next enemy is activated.
	/// </summary>
	public float TempHealth;

	public Text NoofPeopleDeadText;

	public GameObject PauseOBj;

	void Start ()
	{
		TotalEnemiesDead = 0;
		TempBool1 = TempBool2 = TempBool3 = TempBool4 = true;

		// AllEnemies must have at least one element carrying an EnemyController, or Start throws.
		TempHealth = AllEnemies [0].gameObject.GetComponent<EnemyController> ().HealthOfTheEnemy;
	}
	
	// Update is called once per frame
	void Update ()
	{

		NoofPeopleDeadText.text = TotalEnemiesDead.ToString ();

		if (IsLevel1) {				

			// The first operand checks that the component exists before its health is read.
			if (AllEnemies [0].gameObject.GetComponent <EnemyController> () && AllEnemies [0].gameObject.GetComponent <EnemyController> ().HealthOfTheEnemy <= 0 && TempBool1) {

				TotalEnemiesDead = TotalEnemiesDead + 1;
				AllEnemyHealths [0].gameObject.SetActive (false);

				// The scene changes 2.5 s after the last kill rather than on the same frame.
				Invoke ("CallLevelComplete", 2.5f);

				TempBool1 = false;

			}			

			// Unity's implicit bool on the object is true while it exists, including when it is
			// inactive. The fill is health / TempHealth × 100 × 0.01, a fraction from 0 to 1: 30
			// health left of 120 gives 25, then 0.25.
			if ((TotalEnemiesDead == 0) && (AllEnemyHealths [0].gameObject)) {
				float Health1 = (AllEnemies [0].gameObject.GetComponent <EnemyController> ().HealthOfTheEnemy / TempHealth) * 100;

				AllEnemyHealths [0].gameObject.GetComponent <Image> ().fillAmount = Health1 * 0.01f;
			}
		}

		if (IsLevel2) {

			if (AllEnemies [0].gameObject.GetComponent <EnemyController> () && AllEnemies [0].gameObject.GetComponent <EnemyController> ().HealthOfTheEnemy <= 0 && TempBool1) {
				TotalEnemiesDead = TotalEnemiesDead + 1;
				AllEnemyHealths [0].gameObject.SetActive (false);

				AllEnemies [1].gameObject.SetActive (true);
				AllEnemyHealths [1].gameObject.SetActive (true);
				 
				// The new enemy's health at activation becomes the bar's 100 % reference.
				TempHealth = AllEnemies [1].gameObject.GetComponent <EnemyController> ().HealthOfTheEnemy;

				TempBool1 = false;

			}

			if (AllEnemies [1].gameObject.GetComponent <EnemyController> () && AllEnemies [1].gameObject.GetComponent <EnemyController> ().HealthOfTheEnemy <= 0 && TempBool2) {
			
				TotalEnemiesDead = TotalEnemiesDead + 1;
				AllEnemyHealths [1].gameObject.SetActive (false);

				Invoke ("CallLevelComplete", 2.5f);

				TempBool2 = false;
			}


			if ((TotalEnemiesDead == 0) && (AllEnemyHealths [0].gameObject)) {
				float Health1 = (AllEnemies [0].gameObject.GetComponent <EnemyController> ().HealthOfTheEnemy / TempHealth) * 100;

				AllEnemyHealths [0].gameObject.GetComponent <Image> ().fillAmount = Health1 * 0.01f;
			}

			// Only the bar of the enemy currently being fought is updated, chosen by the kill
			// count.
			if ((TotalEnemiesDead == 1) && (AllEnemyHealths [1].gameObject)) {
				float Health2 = (AllEnemies [1].gameObject.GetComponent <EnemyController> ().HealthOfTheEnemy / TempHealth) * 100;

				AllEnemyHealths [1].gameObject.GetComponent <Image> ().fillAmount = Health2 * 0.01f;

			}

		}

		if (IsLevel3) {

			if (AllEnemies [0].gameObject.GetComponent <EnemyController> () && AllEnemies [0].gameObject.GetComponent <EnemyController> ().HealthOfTheEnemy <= 0 && TempBool1) {
				TotalEnemiesDead = TotalEnemiesDead + 1;
				AllEnemyHealths [0].gameObject.SetActive (false);

				AllEnemies [1].gameObject.SetActive (true);
				AllEnemyHealths [1].gameObject.SetActive (true);

				TempHealth = AllEnemies [1].gameObject.GetComponent <EnemyController> ().HealthOfTheEnemy;

				TempBool1 = false;

			}

			if (AllEnemies [1].gameObject.GetComponent <EnemyController> () && AllEnemies [1].gameObject.GetComponent <EnemyController> ().HealthOfTheEnemy <= 0 && TempBool2) {

				TotalEnemiesDead = TotalEnemiesDead + 1;
				AllEnemyHealths [1].gameObject.SetActive (false);


				AllEnemies [2].gameObject.SetActive (true);
				AllEnemyHealths [2].gameObject.SetActive (true);

				TempHealth = AllEnemies [2].gameObject.GetComponent <EnemyController> ().HealthOfTheEnemy;

				TempBool2 = false;
			}

			if (AllEnemies [2].gameObject.GetComponent <EnemyController> () && AllEnemies [2].gameObject.GetComponent <EnemyController> ().HealthOfTheEnemy <= 0 && TempBool3) {

				TotalEnemiesDead = TotalEnemiesDead + 1;
				AllEnemyHealths [2].gameObject.SetActive (false);

				Invoke ("CallLevelComplete", 2.5f);

				TempBool3 = false;
			}


			if ((TotalEnemiesDead == 0) && (AllEnemyHealths [0].gameObject)) {
				float Health1 = (AllEnemies [0].gameObject.GetComponent <EnemyController> ().HealthOfTheEnemy / TempHealth) * 100;

				AllEnemyHealths [0].gameObject.GetComponent <Image> ().fillAmount = Health1 * 0.01f;
			}

			if ((TotalEnemiesDead == 1) && (AllEnemyHealths [1].gameObject)) {
				float Health2 = (AllEnemies [1].gameObject.GetComponent <EnemyController> ().HealthOfTheEnemy / TempHealth) * 100;

				AllEnemyHealths [1].gameObject.GetComponent <Image> ().fillAmount = Health2 * 0.01f;

			}

			if ((TotalEnemiesDead == 2) && (AllEnemyHealths [2].gameObject)) {
				float Health3 = (AllEnemies [2].gameObject.GetComponent <EnemyController> ().HealthOfTheEnemy / TempHealth) * 100;

				AllEnemyHealths [2].gameObject.GetComponent <Image> ().fillAmount = Health3 * 0.01f;

			}


		}



	}

	void CallLevelComplete ()
	{
		Application.LoadLevel ("LevelComplete");	

	}

	/// <summary>
	/// Pausing sets Time.timeScale to 0, which also stops Time.deltaTime-driven movement and holds
	/// back Invoke timers, since those run on scaled time; nothing here restores it.
	/// </summary>
	public void ButtonActions (string ClickedBtn)
	{
		if (ClickedBtn == "Pause") {
			PauseOBj.gameObject.SetActive (true);
			Time.timeScale = 0;
		}
	}


}
