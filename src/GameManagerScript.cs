using UnityEngine;

/// <summary>
/// On "GameManager": the task level's lock and unlock icons, and how many tasks are done.
/// </summary>
public class GameManagerScript : MonoBehaviour {

	public GameObject LockObj;
	public GameObject UnLockObj;
	public GameObject LockObj2;
	public GameObject UnLockObj2;
	public int NoOfTasksCompleted;
}
