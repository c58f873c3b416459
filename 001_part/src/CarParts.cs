using UnityEngine;

public class CarParts : MonoBehaviour {

	public GameObject partOne;
	public GameObject partTwo;
	public GameObject partThree;
	public Collider trigger;

	public MapChooser map;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// This objective exists only while task is nonzero.
		if (Objective.task == 0) {
			Destroy (gameObject);
		}
		// The trigger and the map highlight turn on only when all three parts have been destroyed.
		if (partOne == null && partTwo ==null && partThree == null) {
			trigger.enabled = true;
			map.lit = true;
		} else {
			trigger.enabled = false;
			map.lit = false;
		}
	}
}
