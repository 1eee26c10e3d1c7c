using UnityEngine;

/// <summary>
/// Showroom camera: keeps the offset DiffValue from its target and looks at it.
/// </summary>
public class OrbitCamera : MonoBehaviour {

	public Transform Target;
	public Vector3 DiffValue;

	void LateUpdate () {
		transform.position = Target.position + DiffValue;
		transform.LookAt(Target);
	}
}
