/*
 * Moves a minimap marker each frame to follow the zombie it tracks, and removes the marker once
 * that zombie is gone.
 */
using UnityEngine;

public class MiniMapZombie : MonoBehaviour {

	public Transform zombie;

	Vector3 mapPosition;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if (zombie == null) {
			Destroy (gameObject);
		} else {
			Map ();
			transform.localPosition = mapPosition;
			transform.eulerAngles = new Vector3 (-315, 0, 0);
		}
	}
	void Map() {
		// The world X and Z bounds of the level are passed to Remap together with the bounds of
		// the minimap's local plane. World Z maps onto the marker's local Y.
		mapPosition.x = zombie.localPosition.x.Remap (-103f, 398f, -0.672f, 0.672f);
		mapPosition.y = zombie.localPosition.z.Remap (-296.5f, 88.5f, -0.5f, 0.5f);
		mapPosition.z = 0f;
	}
}
