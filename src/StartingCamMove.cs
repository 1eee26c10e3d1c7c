/*
 * Moves this object toward TargetPosToMove at scene start and shows the LetsPlay button once it
 * enters the trigger named CamMovePos. Pressing that button switches from the intro setup to play.
 * Start stores this component in the static instance for other scripts.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;
using UnityEngine.SocialPlatforms;
using UnityEngine.SceneManagement;

public class StartingCamMove : MonoBehaviour
{
    public bool XPlus;
    public bool XMinus;
    public bool YPlus;
    public bool YMinus;
    public GameObject TargetPosToMove;
    public float SpeedToMove;
    public GameObject LetsPlayBtn;
    public GameObject MainButtonsObj;
    public GameObject StartingObj;
    public GameObject MainCam;
    public static StartingCamMove instance;
    public GameObject Enemyobj;

    void Start()
    {
        instance = this;
    }

    // Update is called once per frame
    void Update()
    {
        // While XPlus is set, MoveTowards steps toward TargetPosToMove at SpeedToMove units per
        // second and never overshoots it.
        if (XPlus)
        {
            // Move towards the target
            transform.position = Vector3.MoveTowards(transform.position, TargetPosToMove.transform.position, SpeedToMove * Time.deltaTime);
        }
    }
    void OnTriggerEnter(Collider Coll)
    {
        // Matches the exact GameObject name; Unity sends this only when one collider is a trigger
        // and one side has a Rigidbody.
        if (Coll.gameObject.transform.name == "CamMovePos")
        {
            Debug.Log("Lets Play!");
            if (LetsPlayBtn)
            {
                LetsPlayBtn.gameObject.SetActive(true);
            }
        }
    }
    public void ButtonActions(string ClickedBtn)
    {
        if (ClickedBtn == "LetsPlay")
        {
            SoundController.Static.LetsPlaySnd();
            PlayerPrefs.SetInt("CanShowPause", 1);
            Debug.Log("Start Game");
            MainButtonsObj.gameObject.SetActive(true);
            MainCam.gameObject.SetActive(true);
            // Enemyobj must carry an EnemyController; otherwise GetComponent returns null and this
            // line throws.
            Enemyobj.gameObject.GetComponent<EnemyController>().PlayerWithInRange = true;
            LetsPlayBtn.gameObject.SetActive(false);
            StartingObj.gameObject.SetActive(false);
        }
    }
}
