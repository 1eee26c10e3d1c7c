/*
 * One second after start, calls SoundController's Kidnap2Sound through a delayed Invoke of
 * CallSound.
 */
using UnityEngine;

public class nap2SoundKid : MonoBehaviour {

	// Use this for initialization
	void Start () {
        Invoke("CallSound",1);
	}
	
	void CallSound()
    {
        SoundController.Static.Kidnap2Sound();
    }
	
	// Update is called once per frame
	void Update () {
	
	}
}
