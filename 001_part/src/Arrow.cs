/*
 * Projectile that is pushed along its own up axis every physics step and, on its first collision,
 * spawns a sound and a hit particle, starts a camera shake sized by its tag, and removes itself.
 */
using UnityEngine;

public class Arrow : MonoBehaviour {
	Rigidbody rb = null;
	
	[DontSaveMember] public GameObject sound;
	[DontSaveMember] public GameObject particle;
	
	public float bulletSpeed = 10.0f;
	
	float shake = 0.05f;
	
	void Start() {
		rb = GetComponent<Rigidbody>();
		// Any tag other than the four checked keeps the default of 0.05.
		if(gameObject.tag == "Attack_Low")
			shake = 0.03f;
		if(gameObject.tag == "Attack_Medium")
			shake = 0.05f;
		if(gameObject.tag == "Attack_High")
			shake = 0.1f;
		if(gameObject.tag == "Attack_Max")
			shake = 0.2f;
	}

	void FixedUpdate() {		
		rb.AddForce(transform.up * bulletSpeed);
		Destroy(gameObject, 2.0f);
	}
	
	void OnCollisionEnter(Collision other) {
		Instantiate(sound, transform.position, Quaternion.identity);
		Instantiate(particle, other.contacts[0].point, Quaternion.identity);
		
		CameraShake.shakeDuration = shake;
		CameraShake.shakeAmount = shake;
		Destroy(gameObject);
	}
}
