/*
 * After the cutscene starts, each frame shows hide when MapManager.targetMap is this map, one of
 * its eight neighbours, or ent with entrance set, and hides it otherwise.
 */
using UnityEngine;

public class MapHide : MonoBehaviour {

	public int map;
	public int N;
	public int NW;
	public int W;
	public int SW;
	public int S;
	public int SE;
	public int E;
	public int NE;

	public GameObject hide;

	public bool entrance;
	public int ent;

	public bool home;

	void Start () {



	}

	// Update is called once per frame
	void Update () {
		
		// The check runs only while players are active, or for map values below 10 without any
		// active players.
		if (Cutscene.started == true && PlayerManager.playersactive > 0 || Cutscene.started == true && map < 10) {
			if (MapManager.targetMap == map 
				|| MapManager.targetMap == N 
				|| MapManager.targetMap == NW 
				|| MapManager.targetMap == W 
				|| MapManager.targetMap == SW 
				|| MapManager.targetMap == S 
				|| MapManager.targetMap == SE 
				|| MapManager.targetMap == E 
				|| MapManager.targetMap == NE
				|| (MapManager.targetMap == ent && entrance)
			) {
				if (hide.activeSelf == false) {
					hide.SetActive (true);
				}
			} else {
				if (hide.activeSelf == true) {
					hide.SetActive (false);
				}
			}
		}
	}
}
