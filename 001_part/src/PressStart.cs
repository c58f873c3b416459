using UnityEngine;
using UnityEngine.SceneManagement;
using Rewired;

public class PressStart : MonoBehaviour {

	public GameObject load;

	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {
		// Any Rewired player's Start press loads scene 2; the load object is activated first so it
		// shows before the load begins.
		for(int i = 0; i < ReInput.players.playerCount; i++){
			Player player = ReInput.players.Players[i];
			if(player.GetButtonDown ("Start")){
				load.SetActive(true);
				SceneManager.LoadScene(2);
			}
		}
	}
}
