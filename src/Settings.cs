/*
 * Shows music and sound toggles that mirror values stored in PlayerPrefs, and updates both the
 * stored value and the visible button on each click. On start, the stored flags choose which
 * button of each pair is shown and whether background music is stopped or played. Back and Home
 * play a click sound and load the menu scene after a short delay.
 */
using UnityEngine;
using UnityEngine.UI;

public class Settings : MonoBehaviour
{
    /// <summary>
    /// Each pair shows one object at a time: the "On" object is visible while the setting is 0, so
    /// it offers the switch back on.
    /// </summary>
    public GameObject MusicOn;
    public GameObject MusicOff;
    public GameObject SoundOn;
    public GameObject SoundOff;
    public AudioClip BgSound;
    public GameObject BgImage;
    public GameObject HomeBtn, BackBtn;

    // Use this for initialization
    void Start()
    {
        // GetInt returns 0 for a missing key, so a first run takes this branch.
        if (PlayerPrefs.GetInt("MusicBool") == 0)
        {
            MusicOff.gameObject.SetActive(false);
            MusicOn.gameObject.SetActive(true);
            SoundController.Static.Stopsound();

        }
        if (PlayerPrefs.GetInt("MusicBool") == 1)
        {
            MusicOff.gameObject.SetActive(true);
            MusicOn.gameObject.SetActive(false);
            SoundController.Static.PlayBg();
        }
        // The sound flag only changes which button shows; no sound call is made here.
        if (PlayerPrefs.GetInt("SoundBool") == 0)
        {
            SoundOff.gameObject.SetActive(false);
            SoundOn.gameObject.SetActive(true);
        }
        if (PlayerPrefs.GetInt("SoundBool") == 1)
        {
            SoundOff.gameObject.SetActive(true);
            SoundOn.gameObject.SetActive(false);
        }
        SoundController.Static.PlayBg();
    }

    // Update is called once per frame
    void Update()
    {

    }
    public void ButtonActions(string ClickedBtn)
    {
        if (ClickedBtn == "MusicOff")
        {
            Debug.Log("OFF");
            PlayerPrefs.SetInt("MusicBool", 0);
            MusicOff.gameObject.SetActive(false);
            MusicOn.gameObject.SetActive(true);
            SoundController.Static.Stopsound();

        }
        if (ClickedBtn == "MusicOn")
        {
            Debug.Log("ON");
            PlayerPrefs.SetInt("MusicBool", 1);
            MusicOff.gameObject.SetActive(true);
            MusicOn.gameObject.SetActive(false);
            SoundController.Static.PlayBg();

        }
        if (ClickedBtn == "SoundOff")
        {
            PlayerPrefs.SetInt("SoundBool", 0);
            SoundOff.gameObject.SetActive(false);
            SoundOn.gameObject.SetActive(true);
        }
        if (ClickedBtn == "SoundOn")
        {
            PlayerPrefs.SetInt("SoundBool", 1);
            SoundOff.gameObject.SetActive(true);
            SoundOn.gameObject.SetActive(false);
        }
        if (ClickedBtn == "Back")
        {
            // Invoke schedules the scene load half a second later, so the click sound below starts
            // before the scene is replaced.
            Invoke("BackBtnAction", 0.5f);
            SoundController.Static.PlayClickSound();

        }
        if (ClickedBtn == "Home")
        {
            Invoke("HomeBtnAction", 0.5f);
            SoundController.Static.PlayClickSound();

        }
    }
    void BackBtnAction()
    {
        Application.LoadLevel("MenuNew");
    }
    public void OnStoreBtnClicked()
    {
        Application.LoadLevel("Store");
    }
    void HomeBtnAction()
    {
        Application.LoadLevel("MenuNew");
    }
}
