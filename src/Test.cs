/*
 * Sets a shared static flag true while a pointer is held down on this object and logs it every
 * frame.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class Test : MonoBehaviour , IPointerDownHandler, IPointerUpHandler {

	public static bool active;
	public void OnPointerDown (PointerEventData eventData) {
		active = true;
	}
	
	public void OnPointerUp (PointerEventData eventData) {
		active = false;
	}
	void Update()
	{
		Debug.Log (active);
	}
}
