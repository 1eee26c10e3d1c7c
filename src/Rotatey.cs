using UnityEngine;
using UnityEngine.SocialPlatforms;
using UnityEngine.Advertisements;
using UnityEngine.UI;

/// <summary>
/// Spins about the local Y axis at Speed degrees per second, independent of frame rate.
/// </summary>
public class Rotatey : MonoBehaviour
{
    public int Speed;

    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        transform.Rotate(0, Speed * Time.deltaTime, 0);
    }
}
