using UnityEngine;

/// <summary>
/// The script on the level-complete panel. When the panel comes up it sets ALevelCom, so that the
/// menu opens on panel[2]; GuiManager.Start reads and clears it.
/// </summary>
public class LevelComplete : MonoBehaviour {
	public static bool ALevelCom;
	void Start () {
		ALevelCom = true;
	}
}
