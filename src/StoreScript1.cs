using UnityEngine;

/// <summary>
/// Empty MonoBehaviour; adding it to an object has no effect.
/// </summary>
public class StoreScript1 : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () 
	{
	}
}
