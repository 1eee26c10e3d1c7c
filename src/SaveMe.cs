/*
 * Handles the two buttons of the resume offer: a rewarded video to continue, or the failure scene.
 */
using UnityEngine;

public class SaveMe : MonoBehaviour
{
	// Use this for initialization
	void Start ()
    {
		
	}
	
	// Update is called once per frame
	void Update ()
    {
		
	}

    public void ButtonActions(string ClickedBtn)
    {
        // Any other string falls through both checks and does nothing.
        if (ClickedBtn == "VideoBtn")
        {
            Debug.Log("WatchVideo");
            AdsManager.Instance.ShowRewardedVideo(RewardType.WatchToResume);
        }

        if (ClickedBtn == "Close")
        {
            Debug.Log("Close");
            Application.LoadLevel("LevelFail");
        }
    }
}
