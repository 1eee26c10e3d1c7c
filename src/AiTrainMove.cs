/*
 * Spins the attached rigidbody about its local X axis each frame once movement is enabled; when
 * CanMove starts false, Awake freezes all position and rotation until StartTrain clears the
 * constraints and enables it.
 */
using UnityEngine;

public class AiTrainMove : MonoBehaviour
{
    public bool CanMove;
    public int SpeedOfTrain;
    private Rigidbody rb;
    // Start is called before the first frame update
    void Awake()

    {
        rb = GetComponent<Rigidbody>();
        rb.maxAngularVelocity = 100f;
        if (!CanMove)
        {
            rb.constraints = RigidbodyConstraints.FreezePositionX |
                RigidbodyConstraints.FreezePositionY |
                RigidbodyConstraints.FreezePositionZ |
                RigidbodyConstraints.FreezeRotationX |
                RigidbodyConstraints.FreezeRotationY |
                RigidbodyConstraints.FreezeRotationZ;
        }
    }

    // Update is called once per frame
    void Update()
    {
        if (CanMove)
        {
            rb.AddRelativeTorque(SpeedOfTrain, 0, 0);
        }
    }
    public void StartTrain()
    {
        // Fetches the rigidbody here in case StartTrain runs before Awake.
        if (!rb)
        {
            rb = GetComponent<Rigidbody>();
        }
        rb.constraints = RigidbodyConstraints.None;
        CanMove = true;
    }
}
