/*
 * Physics projectile: on spawn it is pushed up and backward along its own axes and given a random
 * spin, and its first collision spawns the explosion prefab and destroys it.
 */
using System;

using UnityEngine;

public class Bottle : MonoBehaviour {
    private Rigidbody rb;
    public float upSpeed = 20;
    public float forwardSpeed = 10;
    [DontSaveMember]
    public GameObject explosion;

	// Use this for initialization
	void Start () {
        rb = GetComponent<Rigidbody>();
        rb.AddForce(transform.up * upSpeed);
        rb.AddForce(transform.forward * -forwardSpeed);
        // The integer overload of Random.Range is used, so the torque is a whole number from -20
        // to 19.
        rb.AddTorque(Vector3.up * UnityEngine.Random.Range(-20, 20));
    }
	
	// Update is called once per frame
	void Update () {
		
	}

    void OnCollisionEnter()
    {
        Instantiate(explosion, transform.position, transform.rotation);
        Destroy(gameObject);
    }
}
