using UnityEngine;

/// <summary>
/// Hides the train at start; the Tyre fields are assigned but not read here.
/// </summary>
public class ActivateAiTrain : MonoBehaviour
{
    public GameObject Tyre1, Tyre2, Tyre3, Tyre4, Tyre5, Tyre6, Tyre7, Tyre8, Train;

    // Start is called before the first frame update
    void Start()
    {
        Train.SetActive(false);
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
