using UnityEngine;

/// <summary>
/// Trigger volume on each of a level's checkpoints. A collider tagged Player that enters takes one
/// from TheCpu.checkpoint and hides this checkpoint, so that each one counts once.
/// </summary>
public class Checkpoint : MonoBehaviour {
	void OnTriggerEnter(Collider other)
	{
		if (other.tag == "Player") {
			TheCpu.checkpoint--;
			gameObject.SetActive(false);
		}
	}
}
