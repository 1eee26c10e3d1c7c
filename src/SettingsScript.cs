/*
 * Runs the settings screen: the sound and music toggles store 1 or 0 under the SoundBool and
 * MusicBool keys of PlayerPrefs. Update re-reads those keys every frame to place each toggle knob
 * and to clear the background clip while music is off. SettingsButtonAction flips a key, moves its
 * knob at once, and locks that toggle for half a second through a local flag reset by Invoke.
 * Escape or the back button loads the Menu scene.
 */
using UnityEngine;
using UnityEngine.SocialPlatforms;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class SettingsScript : MonoBehaviour
{
    public Image MusicBtn;
    public Image SoundBtn;
    public bool SoundBool;
    public bool MusicBool;
    public GameObject SoundObj;
    public AudioClip BgSound;

    // Use this for initialization
    void Start()
    {
        // These are debounce flags, not the stored settings: true means the toggle may flip now.
        SoundBool = true;
        MusicBool = true;
    }

    // Update is called once per frame
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            SceneManager.LoadScene("Menu");
        }
        // A missing key reads as 0, so before any key is written both knobs sit in their off
        // positions.
        if (PlayerPrefs.GetInt("SoundBool") == 1)
        {
            SoundBtn.transform.localPosition = new Vector3(-198.0f, -173.0f, 0.0f);
        }
        if (PlayerPrefs.GetInt("SoundBool") == 0)
        {
            SoundBtn.transform.localPosition = new Vector3(-138.4f, -173.0f, 0.0f);
        }
        if (PlayerPrefs.GetInt("MusicBool") == 1)
        {
            MusicBtn.transform.localPosition = new Vector3(187.7f, -173.0f, 0.0f);
        }
        if (PlayerPrefs.GetInt("MusicBool") == 0)
        {
            // Cleared every frame while music is off, so switching music on must assign BgSound
            // again, as SettingsButtonAction does.
            SoundObj.gameObject.GetComponent<AudioSource>().clip = null;
            MusicBtn.transform.localPosition = new Vector3(245.7f, -173.0f, 0.0f);
        }
    }

    public void SettingsButtonAction(string Button)
    {
        if (Button == "MusicBtn")
        {
            // The click sound is gated by the sound setting.
            if (PlayerPrefs.GetInt("SoundBool") == 1)
            {
                SoundController.Static.PlayClickSound();
            }
            // The click above used the sound state from before this call. Setting MusicBool false
            // inside the first branch stops the second branch from flipping the key straight back
            // in the same call.
            if (PlayerPrefs.GetInt("MusicBool") == 0 && MusicBool)
            {
                SoundObj.gameObject.GetComponent<AudioSource>().clip = BgSound;
                SoundObj.gameObject.GetComponent<AudioSource>().Play();
                Debug.Log("On");
                PlayerPrefs.SetInt("MusicBool", 1);
                MusicBool = false;
                // Invoke finds MakeMusicTrue by its name, so renaming that method leaves the
                // toggle locked with no compile error.
                Invoke("MakeMusicTrue", 0.5f);
                MusicBtn.transform.localPosition = new Vector3(187.7f, -173.0f, 0.0f);
            }
            if (PlayerPrefs.GetInt("MusicBool") == 1 && MusicBool)
            {
                Debug.Log("Off");
                PlayerPrefs.SetInt("MusicBool", 0);
                MusicBool = false;
                Invoke("MakeMusicTrue", 0.5f);
                MusicBtn.transform.localPosition = new Vector3(245.7f, -173.0f, 0.0f);
            }
        }

        if (Button == "SoundBtn")
        {
            // Click again gated by SoundBool, as PlayClickSound itself is.
            if (PlayerPrefs.GetInt("SoundBool") == 1)
            {
                SoundController.Static.PlayClickSound();
            }
            // Same debounce as the music toggle. Because the click plays before the flip,
            // switching sound off clicks and switching it on is silent.
            if (PlayerPrefs.GetInt("SoundBool") == 0 && SoundBool)
            {
                Debug.Log("Off");
                PlayerPrefs.SetInt("SoundBool", 1);
                SoundBool = false;
                Invoke("MakeSoundTrue", 0.5f);
                SoundBtn.transform.localPosition = new Vector3(-198.0f, -173.0f, 0.0f);
            }
            if (PlayerPrefs.GetInt("SoundBool") == 1 && SoundBool)
            {
                Debug.Log("On");
                PlayerPrefs.SetInt("SoundBool", 0);
                SoundBool = false;
                Invoke("MakeSoundTrue", 0.5f);
                SoundBtn.transform.localPosition = new Vector3(-138.4f, -173.0f, 0.0f);
            }
        }

        if (Button == "BackBtn")
        {
            if (PlayerPrefs.GetInt("SoundBool") == 1)
            {
                SoundController.Static.PlayClickSound();
            }
            SceneManager.LoadScene("Menu");
        }
    }

    void MakeMusicTrue()
    {
        MusicBool = true;
    }

    void MakeSoundTrue()
    {
        SoundBool = true;
    }
}
