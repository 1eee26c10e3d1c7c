/*
 * Takes its first child as this waypoint's camera anchor.
 */
using UnityEngine;

public class WayPoint : MonoBehaviour {
	public Transform CamRef;
	public int wpIndex;

	void Start () {
		CamRef = transform.GetChild(0);
	}
}
