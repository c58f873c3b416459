/*
 * In Start, activates one object per active player, up to four: playersactive 2 turns on one and
 * two. The static reset makes this happen once, except in scenes with build index above 9, where
 * reset is cleared first.
 */
using UnityEngine;

public class EntranceBullets : MonoBehaviour {
	
	public GameObject one;
	public GameObject two;
	public GameObject three;
	public GameObject four;

	public static bool reset;

	void Start () {

        if (UnityEngine.SceneManagement.SceneManager.GetActiveScene ().buildIndex > 9 ) {
			reset = false;
		}

		if (!reset) {
			if (PlayerManager.playersactive > 0) {
				one.SetActive (true);
			}

			if (PlayerManager.playersactive > 1) {
				one.SetActive (true);
				two.SetActive (true);
			}		

			if (PlayerManager.playersactive > 2) {
				one.SetActive (true);
				two.SetActive (true);
				three.SetActive (true);
			}			

			if (PlayerManager.playersactive > 3) {
				one.SetActive (true);
				two.SetActive (true);
				three.SetActive (true);
				four.SetActive (true);
			}	

			reset = true;
		}
		
	}
}
