/*
 * Acts as the train's shared controller. Awake publishes this instance and hands it to every child
 * MoveTrain, and Update samples the engine body's speed. A once-a-second timer then maps that
 * speed to the moving sound's pitch and volume. Door and passenger actions are broadcast down the
 * train's hierarchy, and the 3D help hints only change while CanShowHelp is set.
 */
using UnityEngine;

public class TrainSelfControll : MonoBehaviour {

	public float MaxSpeed = 20.0f;
	public float CurSpeed;
	public Rigidbody engineRb;
	public static TrainSelfControll instance ;
	public GameObject AccelHelp ;
	public GameObject BreakHelp;
	public GameObject TurnHelp;
	public bool CanShowHelp ;


	AudioSource EngineSource ;




	void Awake(){
		instance = this;
		// Children reach this controller through their Scont field, so it must be set here in
		// Awake, before any child Start runs.
		foreach (MoveTrain t in GetComponentsInChildren<MoveTrain>())
			t.Scont = this;
	}

	//Used for initialization
	void Start ()
	{
		Debug.Log("MaxSpeed" + MaxSpeed);
		// The first call comes after 2 seconds, then one every second, reading the CurSpeed that
		// Update last stored.
		InvokeRepeating("TrackTheSpeed",2,1);
	}
	
	// Update is called once per frame
	void Update ()
	{

		// The engine body's speed, in the units of MaxSpeed.
		CurSpeed = engineRb.velocity.magnitude;

	}

	void TrackTheSpeed(){

		// Sound is left untouched while TrainController reports inAction.
		if(!TrainController.instance.inAction)
		{
			if(CurSpeed < 5)
			{
				if(TrainSound.instance.Sources[1].isPlaying)
				{
					TrainSound.instance.StopMovingSound();
					Debug.Log("Stop");
				}
			}

			else
			{
			if(!TrainSound.instance.Sources[1].isPlaying){
					Debug.Log("Stop");
				TrainSound.instance.StartMovingSound();

				}
				
				// Speed bands set pitch and volume: for example, CurSpeed 45 fails the check
				// against 30 and passes the check against 60, giving pitch 0.8 and volume 0.5.
				if(CurSpeed < 30)
				{
					TrainSound.instance.Sources[1].pitch = 0.6f;
					TrainSound.instance.Sources[1].volume = 0.3f;
				}
				else if(CurSpeed < 60)
				{
					TrainSound.instance.Sources[1].pitch = 0.8f;
				TrainSound.instance.Sources[1].volume = 0.5f;
				}
				else if(CurSpeed < 122)
				{
					TrainSound.instance.Sources[1].pitch = 1f;
					TrainSound.instance.Sources[1].volume = 0.8f;
				}
				else 
				{
					TrainSound.instance.Sources[1].pitch = 1.1f;
					TrainSound.instance.Sources[1].volume = 1f;
				}
				
				
			}
		}

	}
	
	public void OpenAllDoors(){
		// BroadcastMessage reaches this GameObject and all its descendants: doors open first, then
		// StepIn is sent.
		BroadcastMessage("OpenDoor");
		BroadcastMessage("StepIn");
		
	}
	
	public void DropThem(){
		Debug.Log("dROPPING");
		BroadcastMessage("OpenDoor");
		BroadcastMessage("StepOut");
		
	}
	
	public void CloseAllDoors(){
		BroadcastMessage("CloseDoor");
		
	}

	public void AccelHelper3D(bool enable)
	{
		// When CanShowHelp is false the hint keeps its current state, whatever enable says.
		if(CanShowHelp)
			AccelHelp.SetActive(enable);
	}

	public void BreakHelper3D(bool enable)
	{
		if(CanShowHelp)
			BreakHelp.SetActive(enable);
	}

	public void TurnHelper3D(bool enable)
	{
		if(CanShowHelp)
			TurnHelp.SetActive(enable);
	}



}
