using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Spins about the local X axis at Speed degrees per second.
/// </summary>
public class Rotate : MonoBehaviour
{
    public int Speed;

    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        transform.Rotate(Speed * Time.deltaTime, 0, 0);
    }
}
