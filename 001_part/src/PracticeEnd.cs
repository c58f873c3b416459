/*
 * Ends practice once objects named Sheriff, Farmer and Camp are inside this trigger at the same
 * time. Enter and exit events keep one flag per name.
 */
using UnityEngine;

public class PracticeEnd : MonoBehaviour {

	bool sheriff;
	bool farmer;
	bool camp;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// This runs every frame while all three are inside. It clears practice and sets started
		// each time.
		if (sheriff && farmer && camp) {
			TheHerd.practice = false;
			TheHerd.started = true;
		}
	}
	void OnTriggerEnter (Collider other){
		if (other.name == "Sheriff") {
			sheriff = true;
		}
		if (other.name == "Farmer") {
			farmer = true;
		}
		if (other.name == "Camp") {
			camp = true;
		}
	}
	/// <summary>
	/// Any collider with a matching name leaving clears that flag, even if another object with the
	/// same name is still inside.
	/// </summary>
	void OnTriggerExit (Collider other){
		if (other.name == "Sheriff") {
			sheriff = false;
		}
		if (other.name == "Farmer") {
			farmer = false;
		}
		if (other.name == "Camp") {
			camp = false;
		}
	}
}
