using UnityEngine;
using System.Collections;
/// <summary>
/// On-screen FPS counter drawn with IMGUI and placed from the right edge of the screen.
/// </summary>
public class DW_HUDFPS : MonoBehaviour
{
    // Attach this to a GUIText to make a frames/second indicator.
    //
    // It calculates frames/second over each updateInterval,
    // so the display does not keep changing wildly.
    //
    // It is also fairly accurate at very low FPS counts (<10).
    // We do this not by simply counting frames per interval, but
    // by accumulating FPS for each frame. This way we end up with
    // correct overall FPS even if the interval renders something like
    // 5.5 frames.
    public Rect startRect = new Rect(110, 25, 85, 40); // The rect the window is initially displayed at.
    public bool updateColor = true; // Do you want to change the color based on the FPS
    public bool allowDrag = false; // Do you want the ability to drag the FPS Counter?
    /// <summary>
    /// Seconds between FPS readouts.
    /// </summary>
    public float frequency = 0.5F;
    /// <summary>
    /// Digits after the decimal point, clamped to 0..10 when formatting.
    /// </summary>
    public int nbDecimal = 1;

    private float accum = 0; // FPS accumulated over the interval
    private int frames = 0; // Frames drawn over the interval
    private GUIStyle style;
    private Color color = Color.white; // The color of the GUI, depending of the FPS ( R < 10, Y < 30, G >= 30 )
    private string sFPS = string.Empty; // The fps formatted into a string.
    private Rect realRect;

    // Use this for initialization
    void Start()
    {
        StartCoroutine(FPS());
    }

    // Update is called once per frame
    void Update()
    {
        realRect = startRect;
        // startRect.x is measured from the right edge: with x = 110 on a 1920-wide screen the
        // window sits at 1810.
        realRect.x = Screen.width - startRect.x;
        // Adds the instant rate per frame, scaled by timeScale so slowed time reads lower; at
        // timeScale 0 the sum stays 0.
        accum += Time.timeScale / Time.deltaTime;
        ++frames;
    }

    private IEnumerator FPS()
    {
        // The first reading waits for a full interval of counted frames.
        yield return new WaitForSeconds(frequency);
        // Infinite loop executed every "frequency" seconds.
        while (true)
        {
            // Update the FPS
            float fps = accum / frames;
            sFPS = fps.ToString("f" + Mathf.Clamp(nbDecimal, 0, 10));

            //Update the color
            color = (fps >= 30) ? Color.green : ((fps > 10) ? Color.yellow : Color.red);

            accum = 0;
            frames = 0;

            yield return new WaitForSeconds(frequency);
        }
    }

    private void OnGUI()
    {
        if (style == null)
        {
            // The style is built lazily because GUI.skin is usable only inside OnGUI.
            style = new GUIStyle(GUI.skin.label);
            style.normal.textColor = Color.white;
            style.alignment = TextAnchor.MiddleCenter;
        }
        GUI.color = updateColor ? color : Color.white;
        realRect = GUI.Window(0, realRect, DoMyWindow, "");
        // A dragged window keeps its place: Update rebuilds realRect from startRect.
        startRect.x = Screen.width - realRect.x;
        startRect.y = realRect.y;
    }

    void DoMyWindow(int windowID)
    {
        GUI.Label(new Rect(0, 0, realRect.width, realRect.height), sFPS + " FPS", style);
        if (allowDrag)
        {
            GUI.DragWindow(new Rect(0, 0, Screen.width, Screen.height));
        }
    }
}
