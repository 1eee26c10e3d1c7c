using UnityEngine;
using UnityEngine.SocialPlatforms;
using UnityEngine.Advertisements;
using UnityEngine.UI;

/// <summary>
/// Adds Speed degrees per frame about X, so the spin rate follows the frame rate.
/// </summary>
public class RotateTyre : MonoBehaviour
{
    public float Speed;

    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        transform.Rotate(Speed, 0, 0);
    }
}
