/*
 * Provides an on-screen steering slider. EventSystem pointer down and up toggle Dragging. While
 * dragging, Update moves the thumb horizontally to any touch on the left half of the screen,
 * clamped to the slider's screen rectangle, and turns once the thumb is more than 5 pixels from
 * its start. Release resets TrainController's turns, and the thumb eases back.
 */
using UnityEngine;
using UnityEngine.EventSystems;


public class TurnSlider : MonoBehaviour ,IPointerDownHandler,IPointerUpHandler
{
	public GameObject Thumb;
	public Canvas canvas;
	
	private Vector3 initPos;
	public bool Dragging;
	Rect MyRect;

	public static float OutputValue;

	Vector3 pos;
	void Start () 
	{
		OutputValue = 0;
		initPos = Thumb.transform.position;
		// The rectangle is computed once here, so later layout or screen-size changes are not
		// reflected.
		MyRect = GetScreenRect(GetComponent<RectTransform>(),canvas);
	}
	
	void Update ()
	{

		if(MyRect.Contains(Input.mousePosition))
		{

		}
		if(Dragging){		//if pointer down and still dragging
		if(Input.touchCount > 0){
			
			for (int i=0;i<Input.touchCount;i++){
				Touch touch = Input.GetTouch(i);
				if(touch.position.x < Screen.width/2)
				{
				pos = touch.position;				//the touch position
				pos.y = Thumb.transform.position.y;	//ignore the y position
				
				pos.x = Mathf.Clamp(pos.x,MyRect.xMin,MyRect.xMax);
				Thumb.transform.position = pos	;	//the gameobject position
				
		
				
				
				
				
				// With initPos.x 200, a touch at 208 gives 8 and turns right. Offsets from -5 to 5
				// make no turn call.
				if(pos.x - initPos.x > 5)				//move right
				{
					TrainController.instance.turnLeft(false);
				}
				else  if(pos.x - initPos.x < -5)		//move left
				{

				TrainController.instance.turnLeft(true);
				}
			}
			}
		}
	}
		
		else{			//not dragging , slider reset
			if(Thumb.transform.position != initPos)
			{			
				// A factor of deltaTime times 10 closes about one sixth of the gap per frame at 60
				// fps.
				Thumb.transform.position = Vector3.Lerp(Thumb.transform.position,initPos,Time.deltaTime * 10);
			}
		}	
	}

	public virtual void OnPointerDown(PointerEventData ped) 
	{
		if(TrainController.instance.CurLevel == 2)
		{
			TrainController.instance.TurnHelp.SetActive(false);
			Time.timeScale = 1;
		}
		
	
		Debug.Log("Down");
		Dragging = true;
		TrainController.mouseOverUI	= true;
	}
	
	public virtual void OnPointerUp(PointerEventData ped) 
	{
		Debug.Log("Up");
		Dragging = false;
		TrainController.instance.resetTurns();
		TrainController.mouseOverUI	= false ;
	}
	
	public static Rect GetScreenRect(RectTransform rectTransform,Canvas canvas)
	{
		Vector3[] corners = new Vector3[4];
		Vector3[] ScreenCorners = new Vector3[2];
		
		rectTransform.GetWorldCorners(corners);
		
		if (canvas.renderMode == RenderMode.ScreenSpaceCamera ||
		    canvas.renderMode == RenderMode.WorldSpace)
		{
			
			// Corners 1 and 3 are the top-left and bottom-right corners. The y flip below makes
			// the top edge the rectangle's origin.
			ScreenCorners[0] = RectTransformUtility.WorldToScreenPoint(canvas.worldCamera,corners[1]);
			ScreenCorners[1] = RectTransformUtility.WorldToScreenPoint(canvas.worldCamera,corners[3]);
		}else{
			
			ScreenCorners[0] = RectTransformUtility.WorldToScreenPoint(null,corners[1]);
			ScreenCorners[1] = RectTransformUtility.WorldToScreenPoint(null,corners[3]);
		}
		
		
		ScreenCorners[0].y = Screen.height - ScreenCorners[0].y;
		ScreenCorners[1].y = Screen.height - ScreenCorners[1].y;
		
		return new Rect(ScreenCorners[0],ScreenCorners[1] - ScreenCorners[0]);
	}
}
