using UnityEngine;

/// <summary>
/// Shows the instructions only on map 0.
/// </summary>
public class Instructions : MonoBehaviour {
	
	public GameObject instruct;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
		//Instructions
		if (MapManager.currentMap == 0){
			if (!instruct.activeSelf) instruct.SetActive(true);
		}
		else {
			if (instruct.activeSelf) instruct.SetActive(false);
		}
	}
}
