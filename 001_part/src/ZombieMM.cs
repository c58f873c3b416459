using UnityEngine;
using UnityEngine.Networking;

/// <summary>
/// Spawns a zombie marker under "MiniZombie"; the marker deletes itself once this zombie is gone.
/// </summary>
public class ZombieMM : NetworkBehaviour {

	public GameObject minimap;

	GameObject map;
	// Use this for initialization
	void Start () {
		map = GameObject.Find ("MiniZombie");
		if(map != null){
		GameObject newMM = Instantiate (minimap, transform.position, transform.rotation) as GameObject;
		newMM.GetComponent<MiniMapZombie>().zombie = transform;
		newMM.transform.SetParent (map.transform);
	}
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
