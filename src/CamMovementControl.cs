/*
 * Tracks one finger that starts in the upper-right quarter of the screen and turns its movement
 * into the static look offsets offset and offset1, which any other script can read. Update calls
 * Scroll every frame. Scroll keeps the finger's id and last position, writes 0.15 times each
 * frame's drag, and shrinks both offsets when that finger lifts.
 */
using UnityEngine;
using UnityEngine.UI;

public class CamMovementControl : MonoBehaviour {

	private float xdiff = 0.0f;
	private float ydiff =0.0f;
	private float initx =0.0f;
	private float inity =0.0f;
	private bool isMoving = false;
	public static float offset;
	public static float offset1;

	public float MinValue;
	public float MaxValue;
	public bool Touching;
	public Image TestImg;
	public Text Touch1;
	public Text Touch2;
	public Text Touch3;
	public Text Touch4;
	public static bool CanMoveFree;

	public int TouchId = -1;
	public int TempTouch = -1;
	public GameObject CameraObj;
	public Text TempText;
	public static bool onpress = false;

	// Use this for initialization
	void Start () {

	
		CanMoveFree = false;
		TouchId = -1;
		TempTouch = -1;

		PlayerPrefs.SetInt("IsUsingFreeeCam" ,0);

				
		
	}
    public int temptouchid = -1;
	public int temptouchid1 = -1;
	void Scroll ()
	{
	
		foreach (Touch touch in Input.touches) {

		

			if(touch.phase == TouchPhase.Began)
			{


				// Both checks must pass, so only touches in the upper-right quarter are tracked,
				// and a new touch there replaces the tracked finger.
				if(touch.position.x > Screen.width / 2f)
				{if(touch.position.y > Screen.height / 2f)
					{



						Touch1.text = "begin";
						temptouchid = touch.fingerId;
				
						initx = touch.position.x;
						inity = touch.position.y;
					
					
					}
				}

			}

			 if(touch.phase == TouchPhase.Ended || touch.phase == TouchPhase.Canceled)
			{

				if(touch.fingerId == temptouchid)
				{


						
							Touch1.text = "End";
							temptouchid = -1;

						// Scaling leaves a small remainder rather than zero, so an offset of 3
						// becomes 0.03.
						offset *=0.01f;
						offset1 *=0.01f;
						
						
				}
		
			}
			else if(touch.fingerId == temptouchid )
			{

				
				// Every phase of the tracked finger except Ended and Canceled lands here, including the
				// frame it began, which gives a zero delta. Moving from x 500 to 520 gives offset 3.
				xdiff = touch.position.x - initx;
				initx = touch.position.x;

				offset = xdiff * 0.15f;

				ydiff =  touch.position.y - inity ;
				inity = touch.position.y;
				offset1 = ydiff * 0.15f;

				Touch1.text = "Moving";
				
				
			}
		
			
		}

	
	

	}

	void Update () {
	 
		if(PlayerPrefs.GetInt("TemPForJumCam") == 0 && PlayerPrefs.GetInt("IsUsingFreeeCam") == 0  )
		{
		}
	
		if(PlayerPrefs.GetInt("TemPForJumCam") == 1)
		{
		}
	
	
		Scroll();
	
	
		
		
		
	
	}

}
