/*
 * Sets an enemy's stamina from per-level play counts kept in PlayerPrefs, then pauses the game
 * once the player comes near this object. Start hides the buttons and map, creates any missing
 * count keys at 0, and picks the stamina from the loaded scene's name. Update measures the
 * distance to the object named Player and, the first time it drops below 2.5, shows the continue
 * button and sets timeScale to 0. ButtonActions with "Continue" resumes time, shows the buttons
 * and map again, and hides the first camera and the continue button.
 */
using UnityEngine;

public class NoOfTimesAssistantLevelPlayed : MonoBehaviour {

    public GameObject Asistant;
    public GameObject[] ButtonsObj;
    public GameObject Mapobj;
    public GameObject PlayerObj;
    public float Distance;
    public bool TempBool;
    public GameObject FirstCam;
    public GameObject ContinueBtn;
    // Use this for initialization
    void Start () {
        
        // Update dereferences this every frame, so the scene needs an object named Player.
        PlayerObj = GameObject.Find("Player");
        for (int i=0;i<ButtonsObj.Length ;i++)
        {
            ButtonsObj[i].gameObject.SetActive(false);
        }
        Mapobj.gameObject.SetActive(false);
        TempBool = true;

        if (!PlayerPrefs.HasKey("NoOfTimeAssistant2LevelPlayed"))
        {
            PlayerPrefs.SetInt("NoOfTimeAssistant2LevelPlayed", 0);
        }
        if (!PlayerPrefs.HasKey("NoOfTimeAssistant3LevelPlayed"))
        {
            PlayerPrefs.SetInt("NoOfTimeAssistant3LevelPlayed", 0);
        }
        if (!PlayerPrefs.HasKey("NoOfTimeAssistant4LevelPlayed"))
        {
            PlayerPrefs.SetInt("NoOfTimeAssistant4LevelPlayed", 0);
        }
        if (!PlayerPrefs.HasKey("NoOfTimeBossLevelPlayed"))
        {
            PlayerPrefs.SetInt("NoOfTimeBossLevelPlayed", 0);
        }


        if (Application.loadedLevelName == "AssistantLevel2")
        {
            // A first play gives stamina 2 and any later play 0.5; a negative stored count leaves
            // the component's own value in place.
            if (PlayerPrefs.GetInt("NoOfTimeAssistant2LevelPlayed") == 0)
            {
                Asistant.gameObject.GetComponent<EnemyController>().StaminaOfTheEnemy = 2f;

            }
            if (PlayerPrefs.GetInt("NoOfTimeAssistant2LevelPlayed") > 0)
            {
                
                Asistant.gameObject.GetComponent<EnemyController>().StaminaOfTheEnemy = 0.5f;
            }
        }
        if (Application.loadedLevelName == "AssistantLevel3")
        {
            if (PlayerPrefs.GetInt("NoOfTimeAssistant3LevelPlayed") == 0)
            {
                Asistant.gameObject.GetComponent<EnemyController>().StaminaOfTheEnemy = 2f;

            }
            if (PlayerPrefs.GetInt("NoOfTimeAssistant3LevelPlayed") > 0)
            {

                Asistant.gameObject.GetComponent<EnemyController>().StaminaOfTheEnemy = 0.5f;
            }
        }

        // The boss steps down more slowly: count 0 gives 2, counts 1 or 2 give 1.5, and 3 or more
        // give 0.5.
        if (Application.loadedLevelName == "BossLevel")
        {
            if (PlayerPrefs.GetInt("NoOfTimeBossLevelPlayed") == 0)
            {
                Asistant.gameObject.GetComponent<EnemyController>().StaminaOfTheEnemy = 2f;

            }
            if (PlayerPrefs.GetInt("NoOfTimeBossLevelPlayed") == 1)
            {

                Asistant.gameObject.GetComponent<EnemyController>().StaminaOfTheEnemy = 1.5f;
            }
            if (PlayerPrefs.GetInt("NoOfTimeBossLevelPlayed") == 2)
            {

                Asistant.gameObject.GetComponent<EnemyController>().StaminaOfTheEnemy = 1.5f;
            }
            if (PlayerPrefs.GetInt("NoOfTimeBossLevelPlayed") > 2)
            {

                Asistant.gameObject.GetComponent<EnemyController>().StaminaOfTheEnemy = 0.5f;
            }

        }

        Debug.Log(PlayerPrefs.GetInt("NoOfTimeAssistant2LevelPlayed"));
    }
    public void ButtonActions(string ClickedBtn)
    {
        // Any other string is ignored; this branch undoes the pause set in Update.
        if (ClickedBtn == "Continue")
        {
            Time.timeScale = 1;
            for (int i = 0; i < ButtonsObj.Length; i++)
            {
                ButtonsObj[i].gameObject.SetActive(true);
            }
            Mapobj.gameObject.SetActive(true);
            FirstCam.gameObject.SetActive(false);
            ContinueBtn.gameObject.SetActive(false);
        }
    }


    // Update is called once per frame
    void Update () {

        Distance = Vector3.Distance(this.gameObject.transform.position, PlayerObj.gameObject.transform.position);

        // Update still runs at timeScale 0, and clearing TempBool keeps the button from being
        // shown again and time from being paused again after Continue while the player is still in
        // range.
        if (Distance < 2.5f && TempBool)
        {
            ContinueBtn.gameObject.SetActive(true);
            Time.timeScale = 0;
            TempBool = false;
        }
    }
}
