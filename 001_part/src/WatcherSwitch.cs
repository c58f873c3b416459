/*
 * In watcher mode, Start enables the full view and disables the four cameras, the border and the
 * zombies. Otherwise it leaves them as they are.
 */
using UnityEngine;
using UnityEngine.Networking;

public class WatcherSwitch : NetworkBehaviour {

	public GameObject full;
	public GameObject cam1;
	public GameObject cam2;
	public GameObject cam3;
	public GameObject cam4;
	public GameObject border;
	public GameObject zombies;

	// Use this for initialization
	void Start () {
		if (Waiting.watcher) {
			full.SetActive (true);
			cam1.SetActive (false);
			cam2.SetActive (false);
			cam3.SetActive (false);
			cam4.SetActive (false);
			border.SetActive (false);
			zombies.SetActive (false);
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
