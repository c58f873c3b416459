using UnityEngine;

/// <summary>
/// Shows the out-of-gas warning whenever Car.gas reaches zero or below.
/// </summary>
public class NoGas : MonoBehaviour {
	
	public GameObject danger;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

		if (Car.gas <= 0) {
			// This covers languages 0 to 2 with a single object; higher values leave it as it is.
			if (Game.language <= 2) {
				if(!danger.activeSelf) danger.SetActive(true);
			}
		} else {
			if (Game.language <= 2) {
				if(danger.activeSelf) danger.SetActive(false);
			}
		}

	}
}
