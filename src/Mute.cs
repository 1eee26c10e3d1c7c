/*
 * Toggles all audio: a static flag flips, AudioListener.volume switches between 0 and 1, and the
 * Switch animator's mute bool follows.
 */
using UnityEngine;

public class Mute : MonoBehaviour {
	public static bool mute;
	public Animator Switch;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void taggleMute()
	{
		mute = !mute;

		if (mute) 
		{
			AudioListener.volume = 0;

		} 
		else 
		{
			AudioListener.volume = 1;
		}

		Switch.SetBool ("mute", mute);
	}
}
