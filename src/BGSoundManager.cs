using UnityEngine;

/// <summary>
/// Level sounds: Sources[0] carries the background and the area sound, Sources[1] the brake, horn
/// and door sounds. PlaySound plays Clips[index] (0 the horn, 1 the brake) on Sources[1].
/// </summary>
public class BGSoundManager : MonoBehaviour {

	public static BGSoundManager instance;
	public AudioSource[] Sources;
	public AudioClip[] Clips;
	public AudioClip DoorOpenSound;
	public AudioClip DoorCloseSound;
	public AudioClip AreaRRSound;

	void Awake () {
		instance = this;
	}

	public void PlaySound (int index) {
		Sources[1].clip = Clips[index];
		Sources[1].Play();
	}

	public void PlayDoorOpenSound () {
		Sources[1].PlayOneShot(DoorOpenSound);
	}

	public void PlayDoorCloseSound () {
		Sources[1].PlayOneShot(DoorCloseSound);
	}

	public void PlayAreaRRSound () {
		Sources[0].clip = AreaRRSound;
		Sources[0].Play();
	}

	public void StopAreaRRSound () {
		Sources[0].Stop();
	}
}
