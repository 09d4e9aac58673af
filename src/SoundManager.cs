using UnityEngine;

/// <summary>
/// Holds the game's sounds, set in the scene: m1[0] is the menu music; s1[0] the button click,
/// s1[1] the level complete and s1[2] the level failed sound.
/// </summary>
public class SoundManager : MonoBehaviour {

	private static SoundManager instance = null;
	public static SoundManager Instance {
		get {
			return instance;
		}
	}

	public AudioSource[] m1;
	public AudioSource[] s1;
	void Awake(){
		instance = this;
	}
}
