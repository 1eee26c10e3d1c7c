/*
 * Drives the tutorial pop-ups of the scene named Level1 by switching groups of GameObjects on and
 * off. ShowMap and ShowingThrowIcon each recentre TouchObj, hide the shared HUD group with
 * MakeAllInvisible, then switch on the dark overlay and one pop-up with its arrow and highlighted
 * items. ButtonActions undoes this on "Back" and restores the HUD through MakeAllVisible.
 */
using UnityEngine;
using UnityEngine.SocialPlatforms;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;

public class PopUpManager : MonoBehaviour
{
    public GameObject LiftImg;
    public GameObject ThrowImg;
    public GameObject kickBtn;
    public GameObject PunchBtn;
    public GameObject HealthImg;
    public GameObject JumpImg;
    public GameObject MoveImg;
    public GameObject BlackImg;
    public GameObject MapObj;
    public GameObject Level1PopUp1;
    public GameObject Level1PopUp2;
    public GameObject Level1PopUp3;
    public GameObject Level1PopUp4;
    public GameObject Level1Arrow1;
    public GameObject Level1Arrow2;
    public GameObject Level1Arrow3;
    public GameObject MapObj1;
    public GameObject DestObj;
    public GameObject TouchObj;

    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
    }

    void ShowMap()
    {
        // SendMessage calls MakeCentre on every script attached to TouchObj; Unity logs an error
        // if none of them has that method.
        TouchObj.gameObject.SendMessage("MakeCentre");
        // Hiding must come first because MakeAllInvisible also switches off BlackImg, which the
        // next line turns back on; reversing the order would leave the overlay hidden.
        MakeAllInvisible();
        BlackImg.gameObject.SetActive(true);
        Level1PopUp4.gameObject.SetActive(true);
        Level1Arrow3.gameObject.SetActive(true);
        MapObj1.gameObject.SetActive(true);
        DestObj.gameObject.SetActive(true);
    }

    void ShowingThrowIcon()
    {
        TouchObj.gameObject.SendMessage("MakeCentre");
        MakeAllInvisible();
        BlackImg.gameObject.SetActive(true);
        Level1PopUp3.gameObject.SetActive(true);
        Level1Arrow2.gameObject.SetActive(true);
        ThrowImg.gameObject.SetActive(true);
    }

    /// <summary>
    /// MakeAllInvisible and MakeAllVisible cover the same nine objects, so a pop-up closes back to
    /// the same HUD; an object added to one belongs in the other too.
    /// </summary>
    void MakeAllInvisible()
    {
        LiftImg.gameObject.SetActive(false);
        ThrowImg.gameObject.SetActive(false);
        kickBtn.gameObject.SetActive(false);
        PunchBtn.gameObject.SetActive(false);
        HealthImg.gameObject.SetActive(false);
        JumpImg.gameObject.SetActive(false);
        MoveImg.gameObject.SetActive(false);
        BlackImg.gameObject.SetActive(false);
        MapObj.gameObject.SetActive(false);
    }

    void MakeAllVisible()
    {
        LiftImg.gameObject.SetActive(true);
        ThrowImg.gameObject.SetActive(true);
        kickBtn.gameObject.SetActive(true);
        PunchBtn.gameObject.SetActive(true);
        HealthImg.gameObject.SetActive(true);
        JumpImg.gameObject.SetActive(true);
        MoveImg.gameObject.SetActive(true);
        BlackImg.gameObject.SetActive(true);
        MapObj.gameObject.SetActive(true);
    }

    public void ButtonActions(string ClickedButton)
    {
        // Nothing happens unless the string is exactly "Back" and the active scene is named
        // Level1. The two checks below are independent, so if both pop-ups are open one press
        // closes both.
        if (ClickedButton == "Back" && SceneManager.GetActiveScene().name == "Level1")
        {
            if (Level1PopUp1.activeInHierarchy)
            {
                Debug.Log("close");
                Level1PopUp1.gameObject.SetActive(false);
                // MakeAllVisible switches MapObj and BlackImg on, so both are turned off again
                // right after: the HUD ends up shown with the map and overlay hidden.
                MakeAllVisible();
                MapObj.gameObject.SetActive(false);
                BlackImg.gameObject.SetActive(false);
            }

            if (Level1PopUp4.activeInHierarchy)
            {
                Level1PopUp4.gameObject.SetActive(false);
                Level1Arrow3.gameObject.SetActive(false);
                MakeAllVisible();
                BlackImg.gameObject.SetActive(false);
                // Persists 7 under the ShowingLiftIcon key. MapObj1 and DestObj, switched on by
                // ShowMap, stay active after this.
                PlayerPrefs.SetInt("ShowingLiftIcon", 7);
            }
        }
    }
}
