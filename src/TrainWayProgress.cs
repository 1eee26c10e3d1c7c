/*
 * Moves WayCamera to the camera anchor of the last waypoint trigger entered, starting at waypoint
 * 0 and indexing the container's array by the waypoint's wpIndex.
 */
using UnityEngine;

public class TrainWayProgress : MonoBehaviour {

	public int curPoint;
	public int TotalPoints;

	public GameObject WayCamera ;
	public WayPointContainer WC;


	void Start (){
		curPoint = 0;
		WayCamera.transform.position = WC.WayPoints[curPoint].CamRef.transform.position	;
	}

	void Update () {

	}

	
	void OnTriggerEnter(Collider other)
	{
			if(other.GetComponent<WayPoint>()){
				curPoint = other.GetComponent<WayPoint>().wpIndex;
				WayCamera.transform.position = WC.WayPoints[curPoint].CamRef.transform.position	;
				
			}
	}
}
