/*
 * When this trigger touches a collider tagged Building, it spawns the first two whattospawn
 * prefabs at spawnlocation and raises a static flag that TheCpu.Update turns into a delayed level
 * failure.
 */
using UnityEngine;
public class wingsDamaged : MonoBehaviour {
	public Transform spawnlocation;
	public GameObject[] whattospawn;
	public static bool LevelfailedHit;
	// Use this for initialization
	void Start () {
	
	}
	void OnTriggerEnter (Collider other){
		if(other.tag == "Building"){
			print("Blast..................................... ");
			
			// whattospawn needs at least two entries for these two spawns.
			Instantiate (whattospawn[0], spawnlocation.transform.position , Quaternion.identity);
			Instantiate (whattospawn[1], spawnlocation.transform.position , Quaternion.identity);
			LevelfailedHit = true;
		}
	}
}
