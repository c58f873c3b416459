using UnityEngine;

public class Practice : MonoBehaviour {

	public GameObject game;
	public GameObject construct;
	// Use this for initialization
	void Start () {
		TheHerd.practice = true;
	}
	
	// Update is called once per frame
	void Update () {
		// Re-evaluated every frame, so clearing practice elsewhere swaps in the game objects.
		if (TheHerd.practice) {
			game.SetActive (false);
			construct.SetActive (true);
		} else {
			game.SetActive (true);
			construct.SetActive (false);
		}
	}
}
