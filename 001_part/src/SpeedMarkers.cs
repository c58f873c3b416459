/*
 * Shows up to three arrow objects based on herd timing and the home level. All three stay hidden
 * until the herd has started and its time exceeds 15. After that, level 1 shows all three, level 2
 * shows the second and third, and level 3 shows only the third.
 */
using UnityEngine;

public class SpeedMarkers : MonoBehaviour {

	public GameObject arrow;
	public GameObject arrow2;
	public GameObject arrow3;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

		if (HerdSystem.time <= 15 || !HerdSystem.started) {
			if(arrow.activeSelf)arrow.SetActive (false);
			if(arrow2.activeSelf)arrow2.SetActive (false);
			if(arrow3.activeSelf)arrow3.SetActive (false);
		}else{
			// Levels other than 1 to 3 match no branch, so the arrows keep whatever state they
			// last had.
			if (Home.level == 1) {
				if(!arrow.activeSelf)arrow.SetActive (true);
				if(!arrow2.activeSelf)arrow2.SetActive (true);
				if(!arrow3.activeSelf)arrow3.SetActive (true);
			}
			if (Home.level == 2) {
				if(arrow.activeSelf)arrow.SetActive (false);
				if(!arrow2.activeSelf)arrow2.SetActive (true);
				if(!arrow3.activeSelf)arrow3.SetActive (true);
			}
			if (Home.level == 3) {
				if(arrow.activeSelf)arrow.SetActive (false);
				if(arrow2.activeSelf)arrow2.SetActive (false);
				if(!arrow3.activeSelf)arrow3.SetActive (true);
			}
		}
	}
}
