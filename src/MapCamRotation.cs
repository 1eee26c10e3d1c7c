/*
 * Does nothing when attached, because both Start and Update are empty.
 */
using UnityEngine;

public class MapCamRotation : MonoBehaviour
{
    // Use this for initialization
    void Start ()
    {
       
        
    }
	
	// Update is called once per frame
	void Update ()
    {
          
    }
}
