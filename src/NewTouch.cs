/*
 * Drives an on-screen joystick: pointer presses and drags over the background image set the shared
 * static InputVector and move the child knob image. Release, Escape or MakeCentre set both back to
 * zero. Update reads the forward (z) part of the vector to re-arm TempBool after a delay that gets
 * shorter the further the stick is pushed.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;

public class NewTouch : MonoBehaviour, IDragHandler, IPointerUpHandler, IPointerDownHandler
{

	private Image bgImage;
	public static Image joystickImage;
	/// <summary>
	/// Planar direction, with x for sideways and z for forward, each in -1..1 and clamped to length
	/// at most 1; y is always 0.
	/// </summary>
	public static Vector3 InputVector;
    public static bool ClickingPlayerJoystick;
    public GameObject CameraObj;
    public bool TempBool;
    // Use this for initialization
    void Start ()
	{
       
        // Instance is assigned here, so it stays null until this component's Start has run.
        Instance = this;
        TempBool = true;
        ClickingPlayerJoystick = false;
		bgImage = GetComponent<Image> ();
		// The knob image must be the first child of this object.
		joystickImage = transform.GetChild (0).GetComponent<Image> ();
	}
    public static NewTouch Instance;


    public virtual void OnDrag(PointerEventData ped)
	{
        ClickingPlayerJoystick = true;
        Vector2 pos;
		if (RectTransformUtility.ScreenPointToLocalPointInRectangle (bgImage.rectTransform, ped.position, ped.pressEventCamera, out pos)) {
			pos.x = (pos.x / bgImage.rectTransform.sizeDelta.x);
			pos.y = (pos.y / bgImage.rectTransform.sizeDelta.y);
			// The +1 and -1 offsets give -1..1 only when the local point runs from -width..0 and
			// 0..height, as with a lower-right pivot; for example, the rect's centre gives (-0.5,
			// 0.5) and so (0, 0, 0).
			InputVector = new Vector3(pos.x * 2 + 1, 0, pos.y * 2 - 1);
			// Clamps diagonal pushes: (1, 0, 1), of length about 1.41, becomes about (0.71, 0,
			// 0.71).
			InputVector = (InputVector.magnitude > 1.0f) ? InputVector.normalized : InputVector;
			joystickImage.rectTransform.anchoredPosition = new Vector3(InputVector.x * (bgImage.rectTransform.sizeDelta.x / 2), InputVector.z * (bgImage.rectTransform.sizeDelta.y / 2));
				
		}
	}

    public virtual void OnPointerDown(PointerEventData ped)
    {
        if(PlayerPrefs.GetInt("FirstTimeClicked") == 0)
        {
            PlayerPrefs.SetInt("FirstTimeClicked", 1);
        }

        ClickingPlayerJoystick = true;
        // Runs the drag mapping, so a tap moves the knob at once, without waiting for a drag.
        OnDrag(ped);
    }
    public virtual void OnPointerUp(PointerEventData ped)
	{
		InputVector = Vector3.zero;
		joystickImage.rectTransform.anchoredPosition = Vector3.zero;
    }

    void Update()
    {
        if(InputVector.z != 0)
        {
            // TempBool is false while a CallRunSound invoke is pending, so only one is scheduled
            // at a time.
            if(TempBool)
            {
                // A z of exactly 0.5, or of 0.1 or below (backward included), schedules nothing
                // and leaves TempBool true.
                if(InputVector.z > 0.1 && InputVector.z < 0.5f)
                {
                    Invoke("CallRunSound", 0.8f);
                    TempBool = false;
                }
                if (InputVector.z > 0.5f)
                {
                    Invoke("CallRunSound", 0.35f);
                    TempBool = false;
                }
                
            }
        }
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            InputVector = Vector3.zero;
            joystickImage.rectTransform.anchoredPosition = Vector3.zero;
        }
    }

    void CallRunSound()
    {
        TempBool = true;
    }

    public void MakeCentre()
    {
        InputVector = Vector3.zero;
        joystickImage.rectTransform.anchoredPosition = Vector3.zero;
    }
}
