using UnityEngine;

/// <summary>
/// Spawns this player's minimap marker under "Map"; nothing is made when that object is absent.
/// </summary>
public class PlayerMM : MonoBehaviour {

	public GameObject minimap;

	GameObject map;
	// Use this for initialization
	void Start () {
		map = GameObject.Find ("Map");
		if(map != null){
		GameObject newMM = Instantiate (minimap, transform.position, transform.rotation) as GameObject;
		newMM.GetComponent<MiniMapPlayer>().player = transform;
		newMM.transform.SetParent (map.transform);
	}
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
