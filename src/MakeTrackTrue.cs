/*
 * On start, enables the mesh collider on the old left track and disables the one on the new left
 * track.
 */
using UnityEngine;

public class MakeTrackTrue : MonoBehaviour {

	public GameObject OldTrackLeft;
	
	public GameObject NewTrackLeft;
	
	void Start () {

		OldTrackLeft.gameObject.GetComponent<MeshCollider>().enabled = true;
		NewTrackLeft.gameObject.GetComponent<MeshCollider>().enabled = false;
	
	}
	
	void Update () {

	}
}
