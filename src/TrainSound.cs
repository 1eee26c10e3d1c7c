using UnityEngine;

/// <summary>
/// The train's own sounds; Sources[1] is the moving sound, whose pitch and volume
/// TrainSelfControll sets from the speed.
/// </summary>
public class TrainSound : MonoBehaviour {

	public static TrainSound instance;
	public AudioSource[] Sources;

	void Awake () {
		instance = this;
	}

	public void StartMovingSound () {
		Sources[1].Play();
	}

	public void StopMovingSound () {
		Sources[1].Stop();
	}
}
