/*
 * Replaces this log with the tree prefab when it first lands on a Floor object or is hit by an
 * Attack_Max, High, Medium or Low object, then destroys the log, or its parent in scene build
 * index 2.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class TreeLog : MonoBehaviour 
{
	[DontSaveMember]
	public GameObject tree;
	/// <summary>
	/// Stops a second Floor contact, reported before the deferred Destroy runs, from spawning
	/// another tree.
	/// </summary>
	bool landed;

	void OnCollisionEnter (Collision hit) 
	{
		if (hit.gameObject.CompareTag("Floor") && !landed) {
			landed = true;
			if (tree != null) 
			{
			Instantiate (tree, transform.position, transform.rotation);
			}
			// In build index 2 the parent is destroyed instead, taking this log with it as a
			// child.
			if (SceneManager.GetActiveScene().buildIndex != 2) {
			Destroy (this.gameObject);
			} else {
				Destroy (transform.parent.gameObject);
			}
		}
		// Attack hits are checked separately from landed, so each such hit spawns a tree even
		// after landing.
		if (hit.gameObject.CompareTag ("Attack_Max"))
		{
			if (tree != null) 
			{
				Instantiate (tree, transform.position, transform.rotation);
			}
			if (SceneManager.GetActiveScene().buildIndex != 2) {
				Destroy (this.gameObject);
			} else {
				Destroy (transform.parent.gameObject);
			}
		}else if(hit.gameObject.CompareTag ("Attack_High")){
			if (tree != null) 
			{
				Instantiate (tree, transform.position, transform.rotation);
			}
			if (SceneManager.GetActiveScene().buildIndex != 2) {
				Destroy (this.gameObject);
			} else {
				Destroy (transform.parent.gameObject);
			}
		}else if(hit.gameObject.CompareTag ("Attack_Medium")){
			if (tree != null) 
			{
				Instantiate (tree, transform.position, transform.rotation);
			}
			if (SceneManager.GetActiveScene().buildIndex != 2) {
				Destroy (this.gameObject);
			} else {
				Destroy (transform.parent.gameObject);
			}
		}else if(hit.gameObject.CompareTag ("Attack_Low")){
			if (tree != null) 
			{
				Instantiate (tree, transform.position, transform.rotation);
			}
			if (SceneManager.GetActiveScene().buildIndex != 2) {
				Destroy (this.gameObject);
			} else {
				Destroy (transform.parent.gameObject);
			}
		}
	}
}
