// Stand-in for the camera path animation asset that moves the train level's action camera: over
// Duration seconds of game time it carries its object through Points, from Seek's place on.
using UnityEngine;

public class CameraPathAnimator : MonoBehaviour
{
	public Transform[] Points;
	public float Duration = 5;
	public float Progress;
	public bool Playing;

	public void Seek(float value)
	{
		Progress = Mathf.Clamp01(value);
		Place();
	}

	public void Play() => Playing = true;

	void Update()
	{
		if (!Playing) return;
		Progress = Mathf.Clamp01(Progress + Time.deltaTime / Duration);
		Playing = Progress < 1;
		Place();
	}

	void Place()
	{
		if (Points == null || Points.Length == 0) return;
		float at = Progress * (Points.Length - 1);
		int i = Mathf.Clamp((int)at, 0, Points.Length - 1), j = Mathf.Clamp(i + 1, 0, Points.Length - 1);
		transform.position = Vector3.Lerp(Points[i].position, Points[j].position, at - i);
		transform.rotation = Quaternion.Slerp(Points[i].rotation, Points[j].rotation, at - i);
	}
}
