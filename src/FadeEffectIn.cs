using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The script on the menu's fade panel: each frame it brings the panel's Image colour toward
/// colorToFadeTo.
/// </summary>
public class FadeEffectIn : MonoBehaviour {

	private static FadeEffectIn instance = null;
	public static FadeEffectIn Instance {
		get {
			return instance;
		}
	}

	public Color colorToFadeTo;
	void Awake(){
		instance = this;
	}
	void Update () {
		Image image = GetComponent<Image>();
		image.color = Color.Lerp(image.color, colorToFadeTo, Time.deltaTime);
	}
}
