/*
 * Each frame, records this body's speed as its Rigidbody velocity magnitude.
 */
using UnityEngine;

public class TrainSpeed : MonoBehaviour {
	public float MaxSpeed;
	public float CurSpeed;



	Rigidbody rb;
	void Start () {
		rb = GetComponent<Rigidbody>();
	}
	
	
	
	
	void Update () {
		CurSpeed = rb.velocity.magnitude;
		
	}
}
