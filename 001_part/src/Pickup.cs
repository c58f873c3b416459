/*
 * Collectible that vanishes, with an optional particle, when an object tagged Player enters its
 * trigger. With fly set, it starts at height 3 with a random spin and a small upward and sideways
 * push. With timed set, it waits timeOut seconds, blinks its renderer, and destroys itself.
 */
using UnityEngine;
using System.Collections;

public class Pickup : MonoBehaviour {
	Renderer icon;
	
	[DontSaveMember] public GameObject particle;
	
	public bool fly;
	public float timeOut = 10;
	public float flicker = .2f;
	public bool timed = true;
		
	void Start (){
		icon = GetComponent<Renderer>();
		if(fly){
			transform.position = new Vector3(transform.position.x, 3, transform.position.z);
			// Integer Random.Range excludes the upper bound, so angles run from 0 to 359, and
			// torque and sideways force run from -20 to 19.
			transform.eulerAngles = new Vector3(Random.Range(0,360), Random.Range(0,360), Random.Range(0,360));
			GetComponent<Rigidbody>().AddTorque(Vector3.up * Random.Range(-20,20));
			GetComponent<Rigidbody>().AddForce(Vector3.up * 20);
			GetComponent<Rigidbody>().AddForce(Vector3.right * Random.Range(-20,20));
		}
		if(timed)
			StartCoroutine("TimeOut");
	}
	
	void Update (){
		
	}
	
	void OnTriggerEnter (Collider other){
		if(other.gameObject.tag == "Player"){
			if(particle != null){
				Instantiate(particle, transform.position, Quaternion.identity);
			}
			// Destroying the object also ends the TimeOut coroutine.
			Destroy(gameObject);
		}	
	}
	
	IEnumerator TimeOut(){
		// With the defaults, there is a 10 s wait, then 19 toggles each followed by a 0.2 s wait.
		// That gives about 3.8 s of blinking, ending hidden before the destroy.
		yield return new WaitForSeconds(timeOut);
		//Display and hide animation a couple times before disappearing
		icon.enabled = false;
		yield return new WaitForSeconds(flicker);
		icon.enabled = true;
		yield return new WaitForSeconds(flicker);
		icon.enabled = false;
		yield return new WaitForSeconds(flicker);
		icon.enabled = true;
		yield return new WaitForSeconds(flicker);
		icon.enabled = false;
		yield return new WaitForSeconds(flicker);
		icon.enabled = true;
		yield return new WaitForSeconds(flicker);
		icon.enabled = false;
		yield return new WaitForSeconds(flicker);
		icon.enabled = true;
		yield return new WaitForSeconds(flicker);
		icon.enabled = false;
		yield return new WaitForSeconds(flicker);
		icon.enabled = true;
		yield return new WaitForSeconds(flicker);
		icon.enabled = false;
		yield return new WaitForSeconds(flicker);
		icon.enabled = true;
		yield return new WaitForSeconds(flicker);
		icon.enabled = false;
		yield return new WaitForSeconds(flicker);
		icon.enabled = true;
		yield return new WaitForSeconds(flicker);
		icon.enabled = false;
		yield return new WaitForSeconds(flicker);
		icon.enabled = true;
		yield return new WaitForSeconds(flicker);
		icon.enabled = false;
		yield return new WaitForSeconds(flicker);
		icon.enabled = true;
		yield return new WaitForSeconds(flicker);
		icon.enabled = false;
		yield return new WaitForSeconds(flicker);
		Destroy(this.gameObject);
	}
}
