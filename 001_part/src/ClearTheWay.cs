using UnityEngine;

public class ClearTheWay : MonoBehaviour {

	public GameObject pushCar;
	public Collider trigger;

	public MapChooser map; 
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if (Objective.task == 0) {
			Destroy (gameObject);
		}
// The way counts as clear once the push car has been destroyed.
if (pushCar == null) {
			trigger.enabled = true;
			map.lit = true;
		} else {
			trigger.enabled = false;
			map.lit = false;
		}
	}
}
