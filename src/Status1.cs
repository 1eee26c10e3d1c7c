using UnityEngine;

/// <summary>
/// Simple flag set true on Start for other scripts to read or clear.
/// </summary>
public class Status1 : MonoBehaviour
{
    public bool Active;

    // Use this for initialization
    void Start()
    {
        Active = true;
    }

    // Update is called once per frame
    void Update()
    {
    }
}
