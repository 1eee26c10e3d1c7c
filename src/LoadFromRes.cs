/*
 * Four seconds after start, spawns the StreetProps resource once at a fixed world position with no
 * rotation.
 */
using UnityEngine;

public class LoadFromRes : MonoBehaviour
{
    
    
	void Start () 
	{
	
		Invoke ("Load",4.0f);
	
	}
	

	void Update ()
	{
	

	
	}
	
	void Load()
	{
	Instantiate(Resources.Load("StreetProps"),new Vector3(-167.9558f,45.87109f,-80.95264f),Quaternion.identity);
	}
}
