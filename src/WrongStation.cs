/*
 * Declares an empty behaviour whose Start and Update do nothing.
 */
using UnityEngine;

public class WrongStation : MonoBehaviour {

	void Start () {
	
	}
	
	void Update () {
	
	}
}
