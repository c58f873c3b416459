using UnityEngine;

public class SafeZoneOBJ : MonoBehaviour {

	// Use this for initialization
	void Start(){
	
	}
	
	// Update is called once per frame
	void Update () {
		// Exists only during task 0; any other task removes it.
		if (Objective.task != 0) {
			Destroy (gameObject);
		}
	}
}
