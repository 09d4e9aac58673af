/*
 * Raises a static flag when a collider tagged Player enters this trigger; TheCpu.Update reads and
 * clears it.
 */
using UnityEngine;

public class WaterFailed : MonoBehaviour {
	/// <summary>
	/// Static, so every water volume shares this one flag.
	/// </summary>
	public static bool LevelFails;
	// Use this for initialization
	void Start () {
	
	}
	void OnTriggerEnter(Collider other)
	{
		if (other.tag == "Player") {
			LevelFails = true;
		}
	}
}
