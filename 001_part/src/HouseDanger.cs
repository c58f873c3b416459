/*
 * Shows a danger label while the BuildHealth on the "Home" object reports health below 3, and
 * hides it otherwise.
 */
using UnityEngine;

public class HouseDanger : MonoBehaviour {

	public GameObject danger;
	public GameObject peligro;
	public BuildHealth home;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

		// When no home is assigned, it is looked up by the object name "Home" on the first frame
		// that needs it.
		if (home == null) {
			GameObject h = GameObject.Find ("Home"); 
			home =  h.GetComponent<BuildHealth>();
		}

		if (home.health < 3) {
			// A language value of 0 or 1 uses danger, and 2 uses peligro. Any other value switches
			// neither.
			if (Game.language <= 1) {
				if(!danger.activeSelf) danger.SetActive(true);
			}
			
			if (Game.language == 2) {
				if(!peligro.activeSelf) peligro.SetActive(true);
			}
		} else {
			if (Game.language <= 1) {
				if(danger.activeSelf) danger.SetActive(false);
			}
			
			if (Game.language == 2) {
				if(peligro.activeSelf) peligro.SetActive(false);
			}
		}
	}
}
