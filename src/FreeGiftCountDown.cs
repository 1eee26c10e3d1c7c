/*
 * Counts down minutes and seconds once a second, writing the time into TimerGui, and at zero sets
 * the static FreeGiftWon and restarts from ten minutes. A Wait coroutine that restarts itself
 * drives CountDown while CanCount is true; StartCounter resets to 10:00 and starts a new chain, and
 * StopCounter zeroes the time and ends it.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class FreeGiftCountDown : MonoBehaviour
{
    public TextMesh TimerText;
    public GUIText TimerGui;
    public float Minutes;
    public float Seconds;
    public static bool FreeGiftWon;
    public Text DebugText;

    public static FreeGiftCountDown instance;

    bool CanCount;

    // Use this for initialization
    void Start ()
    {
        if (instance == null)
        {
            instance = this;
        }
        else
        {
            Destroy(gameObject);
        }
        DontDestroyOnLoad(transform.gameObject);
        
        CanCount = true;

        StartCoroutine(Wait());

       }

    public void StartCounter()
    {
        FreeGiftWon = false;

        Debug.Log("Start");
        CanCount = true;


        Minutes = 10;
        Seconds = 0;
        // Ends the chain already running, so only one ticks.
        StopAllCoroutines();
        StartCoroutine(Wait());
    }
    public void StopCounter()
    {
        Debug.Log("Stoped");
        if (CanCount)
        {
            Minutes = 0;
            Seconds = 0;
            CanCount = false;
        }
    }
    void SetTimePos()
    {
        TimerGui.transform.position = new Vector3(0.76f, 0.7f, 0);
    }
	public void CountDown()
    {
        // From 10:00, Seconds 0 rolls over to Minutes 9 and Seconds 60, then MinusSeconds shows
        // 9:59; at 0:01 the tick shows 0:00 and the reset below grants the gift.
        if (Seconds <= 0.0f)
        {
            MinusMinute();
            Seconds = 60;
        }

        if (Minutes >= 0)
        {
            MinusSeconds();

        }

        if (Minutes <= 0 && Seconds <= 0)
        {
            Minutes = 10;
            Seconds = 0;
            FreeGiftWon = true;

           
        }
    }

    public void MinusMinute()
    {
        Debug.Log("Min");
        Minutes = Minutes - 1;
    }
    public void MinusSeconds()
    {
      
        Seconds = Seconds - 1;
        // Pads one-digit seconds, so Minutes 9 with Seconds 9 shows 9:09 rather than 9:9.
        if(Seconds < 10)
        {
            TimerGui.text =  Minutes + ":0" + Seconds;
        }

        if (Seconds > 9)
        {
            TimerGui.text = Minutes + ":" + Seconds;
        }
        

    }

    public IEnumerator Wait()
    {
        // CanCount is checked before the one-second wait, so a tick already waiting still runs
        // CountDown once after StopCounter.
        if (CanCount)
        {
            yield return new WaitForSeconds(1);
            CountDown();
            StartCoroutine(Wait());
        }
        else
        {
            Debug.Log("Nocount");
            yield break;
        }
        
    }

    public void StopTimer()
    {
        Seconds = 0;
        Minutes = 0;
    }

    private void ShowPopUp()
    {
        print("show pop up here");
    }

    public void HidePopUp()
    {

    }
    
}
