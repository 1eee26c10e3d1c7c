/*
 * Counts down a vehicle's destruction. The first frame DamageCount is zero or less, it adds one to
 * a saved PlayerPrefs counter and schedules CallExplosion 3.5 seconds later. TempBool stops this
 * from repeating on later frames.
 */
using UnityEngine;

public class VehicleDamageCount : MonoBehaviour
{
    // Start is called before the first frame update

    public int DamageCount;
    public GameObject Level3CarExplosion;

    public bool TempBool;

    void Start()
    {
        TempBool = true;
    }

    // Update is called once per frame
    void Update()
    {
        if(DamageCount <= 0 && TempBool == true)
        {
            PlayerPrefs.SetInt("CountForCarsDamaged", PlayerPrefs.GetInt("CountForCarsDamaged") +1);
            Invoke("CallExplosion", 3.5f);


            TempBool = false;

        }
    }

    void CallExplosion()
    {

        SoundController.Static.PlayCarExplosionSound();



        if (Level3CarExplosion)
        {

            Level3CarExplosion.gameObject.SetActive(true);

            Transform tempPar = Level3CarExplosion.gameObject.transform.parent;

            // The explosion is detached before its former parent is deactivated, so it stays
            // active and visible.
            Level3CarExplosion.transform.parent = null;

            tempPar.gameObject.SetActive(false);

        }
    }

}
