/*
 * When an object tagged Player enters this trigger, clears both in-range flags on the
 * EnemyController of each listed enemy, skipping entries that lack that component.
 */
using UnityEngine;

public class MakeEnemyInActive : MonoBehaviour {
	
	public GameObject[] EnemyObjs;
	
	void Start () {
		
		
		
	}
	
	void Update () {
		
		
	}


	
	void OnTriggerEnter(Collider  Coll)
	{
		if(Coll.gameObject.tag == "Player")
		{
			Debug.Log ("Eteeee");
		for(int i=0; i<EnemyObjs.Length;i++ )
		{
			if(EnemyObjs[i].gameObject.GetComponent<EnemyController>())
			{
				EnemyObjs[i].gameObject.GetComponent<EnemyController>().PlayerWithInRange = false;
				EnemyObjs[i].gameObject.GetComponent<EnemyController>().TempForStorePlayerInRange = false;
				
			}
		}
		}
	}
}
