using UnityEngine;

/// <summary>
/// Sits on each train; the active train's is the instance. Cams holds one camera object per
/// CamView, and the action camera plays ActionCamAnim while passengers are dropped or picked up.
/// </summary>
public class CamManager : MonoBehaviour {

	public static CamManager instance;
	public GameObject[] Cams;
	public GameObject ActionCam;
	public CameraPathAnimator[] ActionCamAnim;

	void Awake () {
		instance = this;
	}

	void HideCams () {
		for(int i = 0; i < Cams.Length; i++)
			Cams[i].SetActive(false);
	}

	public void SetCam () {
		HideCams();
		Cams[(int)TrainController.instance.CurCamView].SetActive(true);
	}

	public void DropAction () {
		HideCams();
		ActionCam.SetActive(true);
		GetComponent<TrainSelfControll>().DropThem();
	}

	public void PickupAction () {
		HideCams();
		ActionCam.SetActive(true);
		GetComponent<TrainSelfControll>().OpenAllDoors();
	}

	public void FinishAction () {
		ActionCam.SetActive(false);
	}

	public void TriggerSpotCam (bool enable) {
		if(enable)
			HideCams();
		else
			SetCam();
	}
}
