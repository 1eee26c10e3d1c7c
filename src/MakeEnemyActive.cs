/*
 * Lists enemy objects for the inspector and receives trigger entries without acting on them.
 */
using UnityEngine;

public class MakeEnemyActive : MonoBehaviour {

	public GameObject[] EnemyObjs;

	void Start () {

		
	
	}
	
	void Update () {
	
	
	}

	void OnTriggerEnter(Collider  Coll)
	{
	
	}

}
