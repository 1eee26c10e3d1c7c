/*
 * Sizes and places the attached GUIText relative to the screen on every GUI pass, in edit mode
 * too.
 */
using UnityEngine;

[ExecuteInEditMode]
public class ScaleFonts : MonoBehaviour {
	
	// 0 Bottom left, 1 top right
	public Vector2 offset   = new Vector2(0,0);
	public float  ratio    = 10;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    void OnGUI()
    {
		// A screen 1080 pixels wide with ratio 10 gives a font size of 108.
		float fontOffset = Screen.width  / ratio;

        GetComponent<GUIText>().fontSize = (int)fontOffset;
        GetComponent<GUIText>().pixelOffset = new Vector2(offset.x*Screen.width, offset.y*Screen.height);

	}

}
