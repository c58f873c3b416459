using UnityEngine;

public class TheHerd : MonoBehaviour {

	public static bool practice = true;
	public static bool started;

	// Use this for initialization
	void Start () {
		// Statics outlive scene loads, so each load resets to the practice phase.
		practice = true;
		started = false;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
