/*
 * Collects each child's WayPoint in child order at start and numbers it by position.
 */
using UnityEngine;

public class WayPointContainer : MonoBehaviour {

	public WayPoint[] WayPoints ;
	void Start () {
		WayPoints = new WayPoint[transform.childCount];
		for(int i = 0; i< WayPoints.Length;i++)
		{
			WayPoints[i] = transform.GetChild(i).GetComponent<WayPoint>();
			WayPoints[i].wpIndex = i;
		}
	}

	void Update () {
	
	}
}
