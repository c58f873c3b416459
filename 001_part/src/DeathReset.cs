/*
 * Once all four MapChooser death flags are true, waits two seconds and then sets the transition's
 * targetScene to entrance, which is 3 unless changed in the inspector.
 */
using UnityEngine;
using System.Collections;

public class DeathReset : MonoBehaviour {

	private SceneTransition st;
	public int entrance = 3;

	void Start () {
		GameObject g1;
		g1 = GameObject.Find ("/Cameras/HUD CAM/SceneTransition");
		st = g1.GetComponent<SceneTransition> ();
	}
	

	void Update () {
	
		if (MapChooser.player1Dead && MapChooser.player2Dead && MapChooser.player3Dead && MapChooser.player4Dead) {
			StartCoroutine ("Reset");
		}
	}


	IEnumerator Reset() {
	
		yield return new WaitForSeconds(2);

		st.targetScene = entrance;

	}
}
