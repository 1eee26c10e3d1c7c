using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

/// <summary>
/// Tracks whether a pointer is on this element: set when it enters, cleared on release, not on
/// exit.
/// </summary>
public class PointerDownScript : MonoBehaviour, IPointerUpHandler, IPointerEnterHandler
{
    public bool pressing;

    public void OnPointerEnter(PointerEventData eventData)
    {
        pressing = true;
    }

    /// <summary>
    /// Release anywhere ends the press, even if the pointer has left the element.
    /// </summary>
    public void OnPointerUp(PointerEventData eventData)
    {
        pressing = false;
    }

    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
    }
}
