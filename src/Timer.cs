/*
 * Counts the level's time limit down and shows it as minutes:seconds. startTimer sets the start
 * value and launches a coroutine that redraws the text every 0.2 s, while Update subtracts frame
 * time. At zero, Update marks the level failed by timeout and loads the fail scene.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class Timer : MonoBehaviour {
	public float timeLeft;
	float minutes;
	float seconds;
	public Text text;
	public bool stop = true;

	
	void Start() {
		text = TrainController.instance.TimerText;
	}

	public void startTimer(float from){
		stop = false;
		timeLeft = from;
		// Calling Update once fills minutes and seconds before the coroutine's first draw;
		// starting from 1000 the first text is about 16:40.
		Update();
		StartCoroutine(updateCoroutine());
	}
	
	// Update is called once per frame
	void Update() {
	
		if(!stop){
			timeLeft -= Time.deltaTime;
			
			minutes = Mathf.Floor(timeLeft/60);
			
			seconds = timeLeft%60;
			
			// The "00" format rounds, so 59.7 seconds would print as 60; capping at 59 keeps the
			// field under a minute.
			if(seconds > 59)
				seconds = 59;
			
			if (minutes < 0){
				stop = true;			
				minutes = 0;
				seconds = 0;
			}	
		}


		if(timeLeft<=0){
			TrainController.instance.State = Gamestate.LevelFailed;
			TrainController.instance.failTyepe = FailType.TimeOut;
			Application.LoadLevel("LevelFail");
		}
	}

	IEnumerator updateCoroutine(){
		// The loop ends once stop is set, so the text keeps its last value.
		while(!stop){
			if(!text){
				text = TrainController.instance.TimerText;
			}
			text.text = string.Format("{0:0}:{1:00}",minutes,seconds);
			yield return new WaitForSeconds(0.2f);
		}
	}
}
