using UnityEngine;

/// <summary>
/// Swaps the herd title for the horde title while the static horde flag is set; all instances share
/// the flag.
/// </summary>
public class HerdHorde : MonoBehaviour {

	public static bool horde;

	public GameObject herd;
	public GameObject hordetitle;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

		if (horde) {
			if (herd.activeSelf) herd.SetActive(false);
			if (!hordetitle.activeSelf) hordetitle.SetActive(true);
		} else {
			if (!herd.activeSelf) herd.SetActive(true);
			if (hordetitle.activeSelf) hordetitle.SetActive(false);
		}

	}
}
