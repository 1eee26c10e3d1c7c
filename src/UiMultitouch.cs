using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

/// <summary>
/// Turns a drag inside this panel into steering values in Xvalue and Yvalue, each roughly -100..100
/// of the panel's half-size.
/// </summary>
public class UiMultiTouch : MonoBehaviour,
IPointerDownHandler, IPointerUpHandler, IPointerEnterHandler
{
    public Text Text1;
    public bool  pressing  = false;
    public bool Using;
    public GameObject button;           // the actual UI Image we're interested in, should not be the parent object

    private Vector2 initPos;            // position of 'button' at start
    private int pointerId;              // the pointer that pressed this panel

    public static float Xvalue;
    public static float Yvalue;

    public Touch test;

    void Start()
    {
        initPos = button.transform.localPosition;   // records the original position of the button
        

        Using = true;




    }

    void Update()
    {

        if (pressing)
        {




            Vector3 touchPosScreen = Input.mousePosition;
            // With several fingers down, the knob follows the one that pressed this panel.
            foreach (Touch touch in Input.touches)
                if (touch.fingerId == pointerId) touchPosScreen = touch.position;
            // The factor 50 times deltaTime reaches 1 at 50 fps, so the knob snaps to the finger
            // at or below that rate and trails it above.
            Vector3 lerp = Vector2.Lerp(button.transform.position, touchPosScreen, Time.deltaTime * 50f);
            // Clamping has to happen in this panel's local space, since rect min and max are local
            // coordinates.
            lerp = transform.InverseTransformPoint(lerp);   // converts lerp to a local position

            // set boundaries for lerp; beyond this point there is no more lerping
            lerp.x = Mathf.Clamp(lerp.x, GetComponent<RectTransform>().rect.min.x, GetComponent<RectTransform>().rect.max.x);
            lerp.y = Mathf.Clamp(lerp.y, GetComponent<RectTransform>().rect.min.y, GetComponent<RectTransform>().rect.max.y);

            button.transform.localPosition = lerp;      // moves the button to visually show touch input

            // Dividing by rect.max gives a percentage. With rect.max.x = 100 and the knob 50 right
            // of start, Xvalue is 50. A centred pivot is needed for this to be symmetric.
            Xvalue = (button.transform.localPosition.x - initPos.x) / GetComponent<RectTransform>().rect.max.x * 100;
            Yvalue = (button.transform.localPosition.y - initPos.y) / GetComponent<RectTransform>().rect.max.y * 100;


        }

        // when finger is no longer pressing, tows the button down to its original position
        if (!pressing)
        {
            Text1.text = "NotClicking";

            // The knob eases back to its start, but the values are zeroed at once so steering
            // stops the moment the finger lifts.
            button.transform.localPosition = Vector2.Lerp(button.transform.localPosition, initPos, Time.deltaTime * 50f);

            Xvalue = 0;
            Yvalue = 0;
            Using = true;
        }

    }

    public void OnPointerEnter(PointerEventData eventData)
    {


    }

    // detects whether finger has lifted from the button

    public void OnPointerUp(PointerEventData eventData)
    {

        pressing = false;

    }

    // detects whether finger has touched the button

    public void OnPointerDown(PointerEventData eventData)
    {

        pressing = true;
        pointerId = eventData.pointerId;
    }
}
