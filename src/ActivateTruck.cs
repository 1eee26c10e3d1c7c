using UnityEngine;

public class ActivateTruck : MonoBehaviour
{
    public GameObject Truck;
    public GameObject HealthOfTheTruck;
    
    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
    /// <summary>
    /// Matches on the object name, so the player root must be named exactly "Player".
    /// </summary>
    private void OnTriggerEnter(Collider Coll)
    {
        if(Coll.gameObject.transform.name=="Player")
        {
            // The health object is optional; an unassigned one is skipped and only the truck is
            // shown.
            if (HealthOfTheTruck)
            {
                HealthOfTheTruck.gameObject.SetActive(true);
            }
            Truck.gameObject.SetActive(true);
        }
    }
}
