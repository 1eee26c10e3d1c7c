/*
 * Keeps the PlayerPrefs integer TempForLiftingObj at 1 while an object tagged LiftableObj, CarObj
 * or LiftableStreetProp stays inside this trigger, and sets it back to 0 when one leaves.
 */
using UnityEngine;

public class TempliftCheck : MonoBehaviour {

	// Use this for initialization
	void Start () 
	{
        // Clears the flag at start so a stored value from an earlier run isn't read as something
        // in reach.
        PlayerPrefs.SetInt("TempForLiftingObj" , 0);
	}
	
	// Update is called once per frame
	void Update ()
    {
        
	}

    void OnTriggerStay(Collider Coll)
    {
        if(Coll.gameObject.tag == "LiftableObj")
        {
            PlayerPrefs.SetInt("TempForLiftingObj", 1);
        }


        if (Coll.gameObject.tag == "CarObj")
        {
            PlayerPrefs.SetInt("TempForLiftingObj", 1);
        }
        
        if (Coll.gameObject.tag == "LiftableStreetProp")
        {
            PlayerPrefs.SetInt("TempForLiftingObj", 1);
        }
     }
    /// <summary>
    /// Any one tagged object leaving clears the flag, even with another still inside, until that
    /// object's next OnTriggerStay sets it again.
    /// </summary>
    void OnTriggerExit(Collider Coll)
    {
        if (Coll.gameObject.tag == "LiftableObj")
        {
            PlayerPrefs.SetInt("TempForLiftingObj", 0);
        }

        if (Coll.gameObject.tag == "LiftableStreetProp")
        {
            PlayerPrefs.SetInt("TempForLiftingObj", 0);
        }

        if (Coll.gameObject.tag == "CarObj")
        {
            PlayerPrefs.SetInt("TempForLiftingObj", 0);
        }
    }
}
