using UnityEngine;
using UnityEngine.Networking;

public class TheHerdOnline : NetworkBehaviour {

	/// <summary>
	/// Holds per-session state; nothing here reads or changes it.
	/// </summary>
	public int players;
	public int[] playerChoice;
	public bool started;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
