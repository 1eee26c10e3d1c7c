using System;
using UnityEngine;

/// <summary>
/// Camera that stays distance behind the target and height above it, easing toward its heading and
/// height.
/// </summary>
[AddComponentMenu("Camera-Control/Smooth Follow CSharp")]
public class SmoothFollowCSharp : MonoBehaviour
{
    // The target we are following
    public Transform Vehicle1;
    public Transform Vehicle2;
    public Transform Vehicle3;
    public Transform Vehicle4;
    public Transform Vehicle5;
    public Transform target;
    // The distance in the x-z plane to the target
    public float distance = 10.0f;
    // the height we want the camera to be above the target
    public float height = 5.0f;
    public float heightDamping = 2.0f;
    public float rotationDamping = 3.0f;

    // Use this for initialization
    void Start()
    {
        // Follows Vehicle1 at start; other code can change target to another vehicle.
        target = Vehicle1;
    }

    // Update is called once per frame
    void LateUpdate()
    {
        // Early out if we don't have a target
        if (!target)
            return;
        // Calculate the current rotation angles
        float wantedRotationAngle = target.eulerAngles.y;
        // At height 5 and target y 2, the camera eases toward y 7.
        float wantedHeight = target.position.y + height;

        float currentRotationAngle = transform.eulerAngles.y;
        float currentHeight = transform.position.y;

        // Damp the rotation around the y-axis
        currentRotationAngle = Mathf.LerpAngle(currentRotationAngle, wantedRotationAngle, rotationDamping * Time.deltaTime);
        // Damp the height
        currentHeight = Mathf.Lerp(currentHeight, wantedHeight, heightDamping * Time.deltaTime);

        // Convert the angle into a rotation
        Quaternion currentRotation = Quaternion.Euler(0, currentRotationAngle, 0);

        // What we want the camera to be like
        // Set the position of the camera on the x-z plane to:
        // distance meters behind the target
        transform.position = target.position;
        // Only the yaw is damped; the x-z position is placed at the exact distance each frame, no
        // lag.
        transform.position -= currentRotation * Vector3.forward * distance;
        // Set the height of the camera


        transform.position = new Vector3(transform.position.x, currentHeight, transform.position.z);
    }
}
