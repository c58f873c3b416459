using UnityEngine;

/// <summary>
/// Swaps the lit object for the ghost while the static flag under is set; the flag is shared by
/// every instance.
/// </summary>
public class HighwayGhost : MonoBehaviour {

	public GameObject lit;
	public GameObject ghost;
	public static bool under;



	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if (under == true) {
			if (!ghost.activeSelf)
				ghost.SetActive(true);
			if (lit.activeSelf)
				lit.SetActive(false);
		} else {
			if (ghost.activeSelf)
				ghost.SetActive(false);
			if (!lit.activeSelf)
				lit.SetActive(true);
		}
	}
}
