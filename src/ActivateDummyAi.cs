using UnityEngine;

/// <summary>
/// Holds a train reference; no behaviour yet.
/// </summary>
public class ActivateDummyAi : MonoBehaviour
{
    public GameObject ThisTrain;

    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
}
