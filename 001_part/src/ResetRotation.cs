/*
 * Each frame either pins the object at a -90 degree X tilt, or, when map differs from
 * MapManager.targetMap, zeroes its local rotation and velocity.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class ResetRotation : MonoBehaviour {

	public int map;
    private Rigidbody rb;

    public bool always;
	// Use this for initialization
	void Start () {
        rb = GetComponent<Rigidbody>();
    }
	
	// Update is called once per frame
	void Update () {
        // When always is set, the map check is skipped.
        if (always)
        {
            transform.eulerAngles = new Vector3(-90, 0, 0);

        }
        else if (map != (MapManager.targetMap))
        {
            transform.localRotation = Quaternion.identity;
            rb.velocity = Vector3.zero;
        }
        
	}
}
