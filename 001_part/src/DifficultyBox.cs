/*
 * Highlights the chosen difficulty in a menu of six text labels, using SaveOptions.difficulty read
 * every frame. The selected label gets font size 100 and the white material, and every other label
 * gets size 50 and grey.
 */
using UnityEngine;

public class DifficultyBox : MonoBehaviour {

	public TextMesh easy;
	public TextMesh normal;
	public TextMesh hard;
	public TextMesh hardcore;
	public TextMesh survival;
	public TextMesh onslaught;
	public Material white;
	public Material grey;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

		// Each label is tested on its own against one value from 0 to 5, so at most one label is
		// highlighted. Any other difficulty value leaves all six grey and small. The renderer is
		// looked up again every frame.
		if (SaveOptions.difficulty == 0) {
			easy.fontSize = 100;
			easy.GetComponent<Renderer>().material = white;
		} else {
			easy.fontSize = 50;
			easy.GetComponent<Renderer>().material = grey;
		}

		if (SaveOptions.difficulty == 1) {
			normal.fontSize = 100;
			normal.GetComponent<Renderer>().material = white;
		} else {
			normal.fontSize = 50;
			normal.GetComponent<Renderer>().material = grey;
		}

		if (SaveOptions.difficulty == 2) {
			hard.fontSize = 100;
			hard.GetComponent<Renderer>().material = white;
		} else {
			hard.fontSize = 50;
			hard.GetComponent<Renderer>().material = grey;
		}

		if (SaveOptions.difficulty == 3) {
			hardcore.fontSize = 100;
			hardcore.GetComponent<Renderer>().material = white;
		} else {
			hardcore.fontSize = 50;
			hardcore.GetComponent<Renderer>().material = grey;
		}

		if (SaveOptions.difficulty == 4) {
			survival.fontSize = 100;
			survival.GetComponent<Renderer>().material = white;
		} else {
			survival.fontSize = 50;
			survival.GetComponent<Renderer>().material = grey;
		}

		if (SaveOptions.difficulty == 5) {
			onslaught.fontSize = 100;
			onslaught.GetComponent<Renderer>().material = white;
		} else {
			onslaught.fontSize = 50;
			onslaught.GetComponent<Renderer>().material = grey;
		}
	}
}
