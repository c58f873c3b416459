/*
 * Works like DestroyBlock, but the block with the higher number is the one removed, and the
 * component is kept for 10 seconds after start.
 */
using UnityEngine;

public class DestroyOverlayed : MonoBehaviour {
    void Start () {
    }
    void OnDisable () {
        GetComponent<BoxCollider>().enabled = false;
    }
    void Update () {
     if (MapManager.started) {
			Destroy (this, 10);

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
        // Example: this block "2" touching "5" destroys "5". A touching block named "0" is never
        // destroyed here, while this block's own name is still parsed.
        if (other.CompareTag("Blocks") && other.transform.name != "0" && int.Parse(other.transform.name) > int.Parse(transform.name)) {
            Destroy(other.gameObject);
        }
    }
}
