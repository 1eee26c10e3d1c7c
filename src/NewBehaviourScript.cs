/*
 * Once at start, stretches this object vertically so the sprite fills the main orthographic
 * camera's height, leaving the width scale at 1.
 */
using UnityEngine;

public class NewBehaviourScript : MonoBehaviour
{
    public SpriteRenderer sr;
    
    // Use this for initialization
    void Start () {
        Resize();
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    void Resize()
    {
        transform.localScale = new Vector3(1, 1, 1);
        float theSpritePixelHeight = sr.sprite.bounds.size.y;

        //find the height of the main camera in unity units
        float screenHeight = Camera.main.orthographicSize * 2;

        //scale vertically so the sprite fills the camera height
        Vector3 newScale = transform.localScale;
        // orthographicSize 5 gives a visible height of 10 units, so a sprite 2.5 units tall gets a
        // y scale of 4; later screen changes aren't applied.
        newScale.y = screenHeight / theSpritePixelHeight;
        transform.localScale = newScale;
    }
}
