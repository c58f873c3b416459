using UnityEngine;

/// <summary>
/// Empty component; it neither reads nor changes anything.
/// </summary>
public class NewBehaviourScript : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
