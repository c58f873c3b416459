/*
 * Removes a block that lies within 5 units of the origin on x and z, or, in build index 3, below z
 * -20 between x -40 and 40. It also removes a block that touches an Exit trigger or loses to a
 * higher-numbered block. A block named "0" is never removed for the origin or Blocks cases.
 */
using UnityEngine;

public class DestroyBlock : MonoBehaviour {
    void Start () {
    }
    void OnDisable () {
        GetComponent<BoxCollider>().enabled = false;
    }
    void Update () {
     if (MapManager.started) {
			// Removes only this component after 5 seconds, not the block.
			Destroy (this, 5);
		}

        if (UnityEngine.SceneManagement.SceneManager.GetActiveScene().buildIndex == 3) {
		 
		if (transform.position.z < -20 && transform.position.x < 40 && transform.position.x > -40) {
				 Destroy(this.gameObject);
			}
		}

        if (transform.position.z < 5 && transform.position.z > -5 && transform.position.x < 5 && transform.position.x > -5 && transform.name != "0")
        {
            Destroy(this.gameObject);
        }
        
    }
    void OnTriggerEnter (Collider other) {
        if (other.CompareTag("Blocks") && transform.name != "0") {
        
            // Block names must parse as integers. Example: block "3" touching block "7" destroys
            // itself, while block "7" is unaffected by this check.
            if (int.Parse(other.transform.name) > int.Parse(transform.name)) {
                Destroy(this.gameObject);
            }
        }
    
        if (other.CompareTag("Exit")) {
            Destroy(this.gameObject);
        }
    }
}
