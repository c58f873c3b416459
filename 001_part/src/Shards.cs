/*
 * A ball that sets one of three static shard flags when hit by an object tagged Attack_Low,
 * Attack_Medium, Attack_High or Attack_Max. Each flag is checked first, so a shard is collected
 * only once. The ball is destroyed, fx and sound are spawned at its pose, and the flag is set.
 * Monolith and ShardUnlocked read these flags.
 */
using UnityEngine;

public class Shards : MonoBehaviour {

	public static bool cave;
	public static bool crypt;
	public static bool hospital;

	public bool caveBall;
	public bool cryptBall;
	public bool hospitalBall;

	public GameObject sound;
	public GameObject fx;

	void OnCollisionEnter(Collision other){
		if (other.gameObject.tag == "Attack_Low" 
			|| other.gameObject.tag == "Attack_Medium" 
			|| other.gameObject.tag == "Attack_High"
			|| other.gameObject.tag == "Attack_Max") {

			if (caveBall) {
				if (!cave) {
					
					// Destroy takes effect at the end of the frame, so the Instantiate calls below
					// can still read this transform.
					Destroy (this.gameObject);

					Instantiate (fx, transform.position, transform.rotation);
					Instantiate (sound, transform.position, transform.rotation);

					cave = true;
				}
			}

			if (cryptBall) {
				if (!crypt) {

					Destroy (this.gameObject);

					Instantiate (fx, transform.position, transform.rotation);
					Instantiate (sound, transform.position, transform.rotation);

                    crypt = true;
				}
			}

			if (hospitalBall) {
				if (!hospital) {
					
					Destroy (this.gameObject);

					Instantiate (fx, transform.position, transform.rotation);
					Instantiate (sound, transform.position, transform.rotation);

                    hospital = true;
				}
			}
		}
	}
}
