using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Fades a full-screen image from black to clear when a scene opens.
/// </summary>
public class SceneFader : MonoBehaviour {

	public static SceneFader instance;
	public Image FadeImage;
	public float FadeTime = 1.0f;
	bool fading;

	void Awake () {
		instance = this;
	}

	public void FadeIn (bool fromBlack) {
		FadeImage.gameObject.SetActive(true);
		if(fromBlack)
			FadeImage.color = Color.black;
		fading = true;
	}

	void Update () {
		if(!fading)
			return;
		Color c = FadeImage.color;
		c.a = Mathf.Clamp01(c.a - Time.deltaTime / FadeTime);
		FadeImage.color = c;
		if(c.a <= 0){
			fading = false;
			FadeImage.gameObject.SetActive(false);
		}
	}
}
