/*
 * A bone pickup that launches itself on spawn, gives one bone to the shared PlayerResources count
 * when an object named Player1 to Player4 touches its trigger, and destroys itself once it leaves
 * every camera's view. TimeOut is a coroutine that waits timeOut seconds, then blinks the renderer
 * every flicker seconds and finally destroys the object. It uses the renderer that Start caches in
 * icon.
 */
using UnityEngine;
using System.Collections;

public class Bone : MonoBehaviour {

	public float timeOut =10.0f;
	public float flicker = .2f;
	public bool timed = true;

	/// <summary>
	/// Start caches this renderer, and TimeOut toggles it on and off to make the bone blink.
	/// </summary>
	Renderer icon;
	/// <summary>
	/// Guards the bone count, so the bone adds at most one to it even if several player triggers
	/// fire before Destroy takes effect at the end of the frame.
	/// </summary>
	bool picked;

	[DontSaveMember]
	public GameObject particle;
	
	// Use this for initialization
	void Start () {
		icon = GetComponent<Renderer>();
		// Lifts the spawn point 2 units before the physics impulses push the bone up and sideways.
		transform.position = new Vector3 (transform.position.x, transform.position.y + 2f, transform.position.z);
		transform.eulerAngles = new Vector3 (Random.Range (0, 360), Random.Range (0, 360), Random.Range (0, 360));
		// Random.Range with int arguments returns an int from -20 to 19, so the spin and sideways
		// push use whole-number strengths only.
		GetComponent<Rigidbody> ().AddTorque (Vector3.up * Random.Range (-20, 20));
		GetComponent<Rigidbody> ().AddForce (Vector3.up * 20.0f);
		GetComponent<Rigidbody> ().AddForce (Vector3.right * Random.Range (-20, 20));
		if(timed){
		}
	}
	void OnBecameInvisible(){
		Destroy (gameObject);
	}
	/// <summary>
	/// The four player branches do the same thing: send Collect to the player, count the bone once,
	/// spawn the optional particle and destroy the bone.
	/// </summary>
	void OnTriggerEnter(Collider other){
		if (other.gameObject.name == "Player1") {
			other.gameObject.SendMessage("Collect");
			if(!picked){
				PlayerResources.bones++;
				picked= true;
			}
			if (particle!=null){
				Instantiate (particle, transform.position, Quaternion.identity);
			}
			Destroy(gameObject);
		}
		if (other.gameObject.name == "Player2") {
			other.gameObject.SendMessage("Collect");
			if(!picked){
				PlayerResources.bones++;
				picked= true;
			}
			if (particle!=null){
				Instantiate (particle, transform.position, Quaternion.identity);
			}
			Destroy(gameObject);
		}
		if (other.gameObject.name == "Player3") {
			other.gameObject.SendMessage("Collect");
			if(!picked){
				PlayerResources.bones++;
				picked= true;
			}
			if (particle!=null){
				Instantiate (particle, transform.position, Quaternion.identity);
			}
			Destroy(gameObject);
		}
		if (other.gameObject.name == "Player4") {
			other.gameObject.SendMessage("Collect");
			if(!picked){
				PlayerResources.bones++;
				picked= true;
			}
			if (particle!=null){
				Instantiate (particle, transform.position, Quaternion.identity);
			}
			Destroy(gameObject);
		}
	}
	/// <summary>
	/// With the defaults of 10 s and 0.2 s, the bone stays solid for 10 s, then toggles 21 times at
	/// 0.2 s steps. It is hidden after the last toggle, and the object is destroyed about 4.4 s
	/// after the blinking starts.
	/// </summary>
	IEnumerator TimeOut(){
		yield return new WaitForSeconds (timeOut);
		icon.enabled = false;
		yield return new WaitForSeconds (flicker);
		icon.enabled = true;
		yield return new WaitForSeconds (flicker);
		icon.enabled = false;
		yield return new WaitForSeconds (flicker);
		icon.enabled = true;
		yield return new WaitForSeconds (flicker);
		icon.enabled = false;
		yield return new WaitForSeconds (flicker);
		icon.enabled = true;
		yield return new WaitForSeconds (flicker);
		icon.enabled = false;
		yield return new WaitForSeconds (flicker);
		icon.enabled = true;
		yield return new WaitForSeconds (flicker);
		icon.enabled = false;
		yield return new WaitForSeconds (flicker);
		icon.enabled = true;
		yield return new WaitForSeconds (flicker);
		icon.enabled = false;
		yield return new WaitForSeconds (flicker);
		icon.enabled = true;
		yield return new WaitForSeconds (flicker);
		icon.enabled = false;
		yield return new WaitForSeconds (flicker);
		icon.enabled = true;
		yield return new WaitForSeconds (flicker);
		icon.enabled = false;
		yield return new WaitForSeconds (flicker);
		icon.enabled = true;
		yield return new WaitForSeconds (flicker);
		icon.enabled = false;
		yield return new WaitForSeconds (flicker);
		icon.enabled = true;
		yield return new WaitForSeconds (flicker);
		icon.enabled = false;
		yield return new WaitForSeconds (flicker);
		icon.enabled = true;
		yield return new WaitForSeconds (flicker);
		icon.enabled = false;
		yield return new WaitForSeconds (flicker);
		Destroy (gameObject);
	}
}
