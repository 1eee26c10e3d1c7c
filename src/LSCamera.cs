/*
 * Each frame, moves the camera to the Train's x position and keeps its own y and z.
 */
using UnityEngine;

public class LSCamera : MonoBehaviour {

    public Transform Train;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

        Vector3 tempPos;
        tempPos = this.transform.position;
        tempPos.x = Train.position.x;
        this.transform.position = tempPos;
        
	}
}
