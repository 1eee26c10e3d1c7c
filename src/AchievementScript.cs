/*
 * Drives an achievement panel and its alert icon. Start shows the icon when the shared AlertCount
 * is zero, hides the all-levels purchase object once UnLockedLevels reaches 25, and begins a
 * once-per-second increment of AlertCount. Each frame, Update re-shows the icon and stops the
 * increments when the count reaches 50, then refreshes the achievement images from PlayerPrefs.
 * ButtonActions, called with a string key, opens or closes the page and resets or restarts the
 * count.
 */
using UnityEngine;
using UnityEngine.UI;

public class AchievementScript : MonoBehaviour
{
    public Sprite Achieved, Pending;
    //Achieved//
    public GameObject Ach1, Ach2, Ach3, Ach4, Ach5, Ach6, Ach7, Ach8, Ach9, Ach10, Ach11;
    //InApps//
    public GameObject NoAdsBuy,UnLockAllLevelsBuy;
    //Price//
    public Text NoAdsPrice, AllLevelsPrice, AllPlayersPrice, FreshCrewPrice, PowerLiftPrice;
    public GameObject AchievementPage;
    public GameObject AlertIcon;
    /// <summary>
    /// Static, so one count is shared by every instance and kept across scene loads; ticks and
    /// resets from any instance affect all of them.
    /// </summary>
    public static int AlertCount;
    private void Start()
    {

        if (AlertCount == 0)
        {
            Debug.Log("Check");
            AlertIcon.gameObject.SetActive(true);
        }
        if (PlayerPrefs.GetInt("UnLockedLevels") >= 25)
        {
            UnLockAllLevelsBuy.gameObject.SetActive(false);
        }
            // First tick comes after one second, then one every second, so the icon returns
            // roughly 50 seconds later.
            InvokeRepeating("AlertCountCheck", 1, 1);

    }
    void AlertCountCheck()
    {
        AlertCount++;
    }
    void Update()
    {

        if (AlertCount >= 50)
        {
            AlertIcon.gameObject.SetActive(true);
            CancelInvoke("AlertCountCheck");
            // After this reset the count stays at 0 with no ticking until Close restarts it.
            AlertCount = 0;
        }
        CheckAchievments();
    }
    void CheckAchievments()
    {
        // Each check only ever sets the Achieved sprite, so an unmet threshold leaves whatever
        // sprite the image already has; Ach2 and Ach6 share the threshold of 5.
        if (PlayerPrefs.GetInt("UnLockedLevels") >= 2)
            Ach1.gameObject.GetComponent<Image>().sprite = Achieved;

        if (PlayerPrefs.GetInt("UnLockedLevels") >= 5)
            Ach2.gameObject.GetComponent<Image>().sprite = Achieved;

        if (PlayerPrefs.GetInt("UnLockedLevels") >= 6)
            Ach3.gameObject.GetComponent<Image>().sprite = Achieved;

        if (PlayerPrefs.GetInt("LiftAch") >= 1)
            Ach4.gameObject.GetComponent<Image>().sprite = Achieved;

        if (PlayerPrefs.GetInt("UnLockedLevels") >= 7)
            Ach5.gameObject.GetComponent<Image>().sprite = Achieved;

        if (PlayerPrefs.GetInt("UnLockedLevels") >= 5)
            Ach6.gameObject.GetComponent<Image>().sprite = Achieved;

        if (PlayerPrefs.GetInt("CustomizeAchievement") >=1)
            Ach7.gameObject.GetComponent<Image>().sprite = Achieved;

        if (PlayerPrefs.GetInt("UnLockedLevels") >= 11)
            Ach8.gameObject.GetComponent<Image>().sprite = Achieved;

        if (PlayerPrefs.GetInt("UnLockedLevels") >= 16)
            Ach9.gameObject.GetComponent<Image>().sprite = Achieved;

        if (PlayerPrefs.GetInt("UnLockedLevels") >= 21)
            Ach10.gameObject.GetComponent<Image>().sprite = Achieved;

        if (PlayerPrefs.GetInt("UnLockedLevels") >= 25)
            Ach11.gameObject.GetComponent<Image>().sprite = Achieved;
    }
    public void ButtonActions(string ClickedBtn)
    {
        if(ClickedBtn == "Envelop")
        {
            AlertIcon.gameObject.SetActive(false);
            CancelInvoke("AlertCountCheck");
            AlertCount = 0;
            AchievementPage.gameObject.SetActive(true);
        }

            // The purchase keys only write a number to the log.
            if (ClickedBtn == "NoAdsBuy")
        {
            Debug.Log("1");
        }
        if (ClickedBtn == "AllLevelsBuy")
        {
            Debug.Log("2");
        }
        if (ClickedBtn == "AllPlayersBuy")
        {
            Debug.Log("3");
        }
        if (ClickedBtn == "FreshCrewPack")
        {
            Debug.Log("4");
        }
        if (ClickedBtn == "PowerLiftPack")
        {
            Debug.Log("5");
        }
        if(ClickedBtn == "Close")
        {
            AlertCount = 0;
            AchievementPage.gameObject.SetActive(false);
            AlertIcon.gameObject.SetActive(false);
            // Restarts ticking with no delay, so the icon reappears about 50 seconds after
            // closing.
            InvokeRepeating("AlertCountCheck", 0, 1);
        }
    }
}
