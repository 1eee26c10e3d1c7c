using UnityEngine;
using UnityEngine.SceneManagement;

public class AddForce : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        // A single push along local forward at spawn. Acceleration mode ignores mass, and since it
        // is applied once, it works as one physics step of velocity change rather than a steady
        // force.
        gameObject.GetComponent<Rigidbody>().AddForce(transform.forward*500f, ForceMode.Acceleration);
    }

    // Update is called once per frame
    void Update()
    {
        
    }
  
}
