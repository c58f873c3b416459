/*
 * Wood or metal resource that pops up with a random spin when spawned and is collected by Player1
 * to Player4 on contact once the cutscene has started. Collection checks the player's static count
 * in PlayerResources against a limit set by Home.level, sends Add and Collect to the player, adds
 * 1 for wood or 10 for metal, spawns a particle, and removes the object. Timed resources are also
 * removed when no camera sees them.
 */
using UnityEngine;
using System.Collections;

public class WorldResources : MonoBehaviour {
	Renderer rend;
	bool picked;
	
	public GameObject woodParticle;
	public GameObject metalParticle;
	
	public bool wood;
	public bool metal;
	public float timeOut = 10;
	public float flicker = .2f;
	public bool timed = true;
		
	void Start (){
		rend = GetComponent<Renderer>();
		if(metal){
			// Metal rises 3 units above its spawn height and gets twice the upward force of wood.
			transform.position = new Vector3(transform.position.x, transform.position.y+3, transform.position.z);
			transform.eulerAngles = new Vector3(Random.Range(0,360), Random.Range(0,360), Random.Range(0,360));
			GetComponent<Rigidbody>().AddTorque(Vector3.up * Random.Range(-20,20));
			GetComponent<Rigidbody>().AddForce(Vector3.up * 40);
			GetComponent<Rigidbody>().AddForce(Vector3.right * Random.Range(-20,20));
		}
		else{
			GetComponent<Rigidbody>().AddTorque(Vector3.up * Random.Range(-20,20));
			GetComponent<Rigidbody>().AddForce(Vector3.up * 20);
			GetComponent<Rigidbody>().AddForce(Vector3.right * Random.Range(-20,20));
		}
		if(timed){
		}
	}
	
	void OnBecameInvisible (){
		// OnBecameInvisible fires when no camera renders the object any more, including the scene
		// view in the editor.
		if(timed){
			timeOut = 0;
			Destroy(gameObject);
		}
	}
	
	void Update (){
		
	}
	
	void OnCollisionEnter (Collision other){
		// The four player blocks are identical except for the name and the PlayerResources field,
		// so a change to one must be copied to the others.
		if(other.gameObject.name == "Player1" && Cutscene.started){
			// Limit by level: at level 1 or below a pick is allowed up to a count of 98, at level
			// 2 up to 198, and at level 3 up to 298. Any other level matches no branch, so nothing
			// is collected. The test runs before the add, so at level 1 a count of 95 taking metal
			// ends at 105.
			if((Home.level <= 1 && PlayerResources.player1resource < 99)||(Home.level == 2 && PlayerResources.player1resource < 199)||(Home.level == 3 && PlayerResources.player1resource < 299)){
				// These are sent before the type checks, so an object with neither wood nor metal
				// set still triggers them and is destroyed without adding anything.
				other.gameObject.SendMessage("Add");
				other.gameObject.SendMessage("Collect");
				if(wood){
					// Destroy takes effect only after the current frame, so picked keeps a second
					// contact in the same frame from counting again. The particle below is not
					// guarded and can spawn twice.
					if(!picked){
						// The quest count grows only while the quest is running and stops at 5.
						if(CounselorQuest.started && CounselorQuest.wood < 5)
							CounselorQuest.wood ++;
						PlayerResources.player1resource ++;
						picked = true;
					}
					if(woodParticle != null){
						Instantiate(woodParticle, transform.position, Quaternion.identity);
					}
				}
				
				if(metal){
					// If both wood and metal are set, wood runs first and sets picked, so only 1
					// is added but both particles spawn.
					if(!picked){
						PlayerResources.player1resource += 10;
						picked = true;
					}
					if(metalParticle != null){
						Instantiate(metalParticle, transform.position, Quaternion.identity);
					}
				}
				// This sits inside the limit test, so a player at the limit bounces off and the
				// resource stays.
				Destroy(gameObject);
			}
		}
		if(other.gameObject.name == "Player2" && Cutscene.started){
			if((Home.level <= 1 && PlayerResources.player2resource < 99)||(Home.level == 2 && PlayerResources.player2resource < 199)||(Home.level == 3 && PlayerResources.player2resource < 299)){
				other.gameObject.SendMessage("Add");
				other.gameObject.SendMessage("Collect");
				if(wood){
					if(!picked){
						if(CounselorQuest.started && CounselorQuest.wood < 5)
							CounselorQuest.wood ++;
						PlayerResources.player2resource ++;
						picked = true;
					}
					if(woodParticle != null){
						Instantiate(woodParticle, transform.position, Quaternion.identity);
					}
				}
				
				if(metal){
					if(!picked){
						PlayerResources.player2resource += 10;
						picked = true;
					}
					if(metalParticle != null){
						Instantiate(metalParticle, transform.position, Quaternion.identity);
					}
				}
				Destroy(gameObject);
			}
		}
		if(other.gameObject.name == "Player3" && Cutscene.started){
			if((Home.level <= 1 && PlayerResources.player3resource < 99)||(Home.level == 2 && PlayerResources.player3resource < 199)||(Home.level == 3 && PlayerResources.player3resource < 299)){
				other.gameObject.SendMessage("Add");
				other.gameObject.SendMessage("Collect");
				if(wood){
					if(!picked){
						if(CounselorQuest.started && CounselorQuest.wood < 5)
							CounselorQuest.wood ++;
						PlayerResources.player3resource ++;
						picked = true;
					}
					if(woodParticle != null){
						Instantiate(woodParticle, transform.position, Quaternion.identity);
					}
				}
				
				if(metal){
					if(!picked){
						PlayerResources.player3resource += 10;
						picked = true;
					}
					if(metalParticle != null){
						Instantiate(metalParticle, transform.position, Quaternion.identity);
					}
				}
				Destroy(gameObject);
			}
		}
		if(other.gameObject.name == "Player4" && Cutscene.started){
			if((Home.level <= 1 && PlayerResources.player4resource < 99)||(Home.level == 2 && PlayerResources.player4resource < 199)||(Home.level == 3 && PlayerResources.player4resource < 299)){
				other.gameObject.SendMessage("Add");
				other.gameObject.SendMessage("Collect");
				if(wood){
					if(!picked){
						if(CounselorQuest.started && CounselorQuest.wood < 5)
							CounselorQuest.wood ++;
						PlayerResources.player4resource ++;
						picked = true;
					}
					if(woodParticle != null){
						Instantiate(woodParticle, transform.position, Quaternion.identity);
					}
				}
				
				if(metal){
					if(!picked){
						PlayerResources.player4resource += 10;
						picked = true;
					}
					if(metalParticle != null){
						Instantiate(metalParticle, transform.position, Quaternion.identity);
					}
				}
				Destroy(gameObject);
			}
		}
	}
	
	IEnumerator TimeOut(){
		yield return new WaitForSeconds(timeOut);
		//Display and hide animation a couple times before disappearing
		rend.enabled = false;
		yield return new WaitForSeconds(flicker);
		rend.enabled = true;
		yield return new WaitForSeconds(flicker);
		rend.enabled = false;
		yield return new WaitForSeconds(flicker);
		rend.enabled = true;
		yield return new WaitForSeconds(flicker);
		rend.enabled = false;
		yield return new WaitForSeconds(flicker);
		rend.enabled = true;
		yield return new WaitForSeconds(flicker);
		rend.enabled = false;
		yield return new WaitForSeconds(flicker);
		rend.enabled = true;
		yield return new WaitForSeconds(flicker);
		rend.enabled = false;
		yield return new WaitForSeconds(flicker);
		rend.enabled = true;
		yield return new WaitForSeconds(flicker);
		rend.enabled = false;
		yield return new WaitForSeconds(flicker);
		rend.enabled = true;
		yield return new WaitForSeconds(flicker);
		rend.enabled = false;
		yield return new WaitForSeconds(flicker);
		rend.enabled = true;
		yield return new WaitForSeconds(flicker);
		rend.enabled = false;
		yield return new WaitForSeconds(flicker);
		rend.enabled = true;
		yield return new WaitForSeconds(flicker);
		rend.enabled = false;
		yield return new WaitForSeconds(flicker);
		rend.enabled = true;
		yield return new WaitForSeconds(flicker);
		rend.enabled = false;
		yield return new WaitForSeconds(flicker);
		rend.enabled = true;
		yield return new WaitForSeconds(flicker);
		rend.enabled = false;
		yield return new WaitForSeconds(flicker);
		Destroy(this.gameObject);
	}
}
