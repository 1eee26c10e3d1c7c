using UnityEngine;

/// <summary>
/// Spawns a "Bullet" prefab from Resources at this transform immediately and then every 4 s while
/// the object is active.
/// </summary>
public class LoadBullet : MonoBehaviour {
	
	
	void Start () {
		
		InvokeRepeating ("InstObj", 0, 4);
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void InstObj() 
	{
		Instantiate (Resources.Load ("Bullet"), transform.position, transform.rotation);
	
		
	}
}
