/*
 * Turns this object into several copies of the bullet prefab when it is hit by anything tagged
 * Attack_Max, Attack_High, Attack_Medium or Attack_Low, then removes it. All four tags lead to the
 * same result: eight copies spawn around the box at most once, and the box is destroyed whether or
 * not bullet is assigned. Collisions with other tags do nothing, and the box also destroys itself
 * once no camera renders it any longer.
 */
using UnityEngine;

public class PizzaBox : MonoBehaviour 
{
	/// <summary>
	/// Prefab cloned on a hit; if it is left null, hits still destroy the box but spawn nothing.
	/// </summary>
	[DontSaveMember]
	public GameObject bullet;
	/// <summary>
	/// Set after the first batch of copies so the box spawns only one batch, even if another attack
	/// collision is reported before the deferred Destroy takes effect.
	/// </summary>
	bool harvest;
	/// <summary>
	/// Scratch position reused for each copy; it is recomputed before every Instantiate and holds
	/// no state between hits.
	/// </summary>
	Vector3 bulletPos;

	/// <summary>
	/// Unity calls this when the renderer is no longer visible to any camera, so a box that leaves
	/// view is removed without dropping anything.
	/// </summary>
	void OnBecameInvisible()
	{
		Destroy(this.gameObject);
	}

	/// <summary>
	/// Tags are tested in the order Max, High, Medium, Low with else-if, so at most one branch runs
	/// per collision; each branch does the same work.
	/// </summary>
	void OnCollisionEnter(Collision hit) 
	{
		if (hit.gameObject.CompareTag ("Attack_Max"))
		{
			if (bullet != null) 
			{
				if(!harvest){
				// Random.Range with int arguments excludes the upper bound, so x and z each shift
				// by -1 or 0 and y by exactly 0. For a box at (5, 2, 3) every copy lands on
				// (4,2,2), (4,2,3), (5,2,2) or (5,2,3), so the eight copies share at most four
				// spots.
				bulletPos = new Vector3(transform.position.x + Random.Range(-1,1), transform.position.y + Random.Range(0,1), transform.position.z + Random.Range(-1,1));
				Instantiate (bullet, bulletPos, Quaternion.identity);
				bulletPos = new Vector3(transform.position.x + Random.Range(-1,1), transform.position.y + Random.Range(0,1), transform.position.z + Random.Range(-1,1));
				Instantiate (bullet, bulletPos, Quaternion.identity);
				bulletPos = new Vector3(transform.position.x + Random.Range(-1,1), transform.position.y + Random.Range(0,1), transform.position.z + Random.Range(-1,1));
				Instantiate (bullet, bulletPos, Quaternion.identity);
				bulletPos = new Vector3(transform.position.x + Random.Range(-1,1), transform.position.y + Random.Range(0,1), transform.position.z + Random.Range(-1,1));
				Instantiate (bullet, bulletPos, Quaternion.identity);
				bulletPos = new Vector3(transform.position.x + Random.Range(-1,1), transform.position.y + Random.Range(0,1), transform.position.z + Random.Range(-1,1));
				Instantiate (bullet, bulletPos, Quaternion.identity);
				bulletPos = new Vector3(transform.position.x + Random.Range(-1,1), transform.position.y + Random.Range(0,1), transform.position.z + Random.Range(-1,1));
				Instantiate (bullet, bulletPos, Quaternion.identity);
				bulletPos = new Vector3(transform.position.x + Random.Range(-1,1), transform.position.y + Random.Range(0,1), transform.position.z + Random.Range(-1,1));
				Instantiate (bullet, bulletPos, Quaternion.identity);
				bulletPos = new Vector3(transform.position.x + Random.Range(-1,1), transform.position.y + Random.Range(0,1), transform.position.z + Random.Range(-1,1));
				Instantiate (bullet, bulletPos, Quaternion.identity);
				// Marks the batch as spawned before Destroy, so a repeat call in the same frame
				// skips the eight Instantiate calls.
				harvest = true;
				}
			}
			// This runs outside the bullet and harvest checks, so the box goes on any of these
			// hits, including one where bullet is null.
			Destroy (this.gameObject);
		}else if(hit.gameObject.CompareTag ("Attack_High")){
			if (bullet != null) 
			{
				if(!harvest){
				bulletPos = new Vector3(transform.position.x + Random.Range(-1,1), transform.position.y + Random.Range(0,1), transform.position.z + Random.Range(-1,1));
				Instantiate (bullet, bulletPos, Quaternion.identity);
				bulletPos = new Vector3(transform.position.x + Random.Range(-1,1), transform.position.y + Random.Range(0,1), transform.position.z + Random.Range(-1,1));
				Instantiate (bullet, bulletPos, Quaternion.identity);
				bulletPos = new Vector3(transform.position.x + Random.Range(-1,1), transform.position.y + Random.Range(0,1), transform.position.z + Random.Range(-1,1));
				Instantiate (bullet, bulletPos, Quaternion.identity);
				bulletPos = new Vector3(transform.position.x + Random.Range(-1,1), transform.position.y + Random.Range(0,1), transform.position.z + Random.Range(-1,1));
				Instantiate (bullet, bulletPos, Quaternion.identity);
				bulletPos = new Vector3(transform.position.x + Random.Range(-1,1), transform.position.y + Random.Range(0,1), transform.position.z + Random.Range(-1,1));
				Instantiate (bullet, bulletPos, Quaternion.identity);
				bulletPos = new Vector3(transform.position.x + Random.Range(-1,1), transform.position.y + Random.Range(0,1), transform.position.z + Random.Range(-1,1));
				Instantiate (bullet, bulletPos, Quaternion.identity);
				bulletPos = new Vector3(transform.position.x + Random.Range(-1,1), transform.position.y + Random.Range(0,1), transform.position.z + Random.Range(-1,1));
				Instantiate (bullet, bulletPos, Quaternion.identity);
				bulletPos = new Vector3(transform.position.x + Random.Range(-1,1), transform.position.y + Random.Range(0,1), transform.position.z + Random.Range(-1,1));
				Instantiate (bullet, bulletPos, Quaternion.identity);
				harvest = true;
				}
			}
			Destroy (this.gameObject);
		}else if(hit.gameObject.CompareTag ("Attack_Medium")){
			if (bullet != null) 
			{
				if(!harvest){
				bulletPos = new Vector3(transform.position.x + Random.Range(-1,1), transform.position.y + Random.Range(0,1), transform.position.z + Random.Range(-1,1));
				Instantiate (bullet, bulletPos, Quaternion.identity);
				bulletPos = new Vector3(transform.position.x + Random.Range(-1,1), transform.position.y + Random.Range(0,1), transform.position.z + Random.Range(-1,1));
				Instantiate (bullet, bulletPos, Quaternion.identity);
				bulletPos = new Vector3(transform.position.x + Random.Range(-1,1), transform.position.y + Random.Range(0,1), transform.position.z + Random.Range(-1,1));
				Instantiate (bullet, bulletPos, Quaternion.identity);
				bulletPos = new Vector3(transform.position.x + Random.Range(-1,1), transform.position.y + Random.Range(0,1), transform.position.z + Random.Range(-1,1));
				Instantiate (bullet, bulletPos, Quaternion.identity);
				bulletPos = new Vector3(transform.position.x + Random.Range(-1,1), transform.position.y + Random.Range(0,1), transform.position.z + Random.Range(-1,1));
				Instantiate (bullet, bulletPos, Quaternion.identity);
				bulletPos = new Vector3(transform.position.x + Random.Range(-1,1), transform.position.y + Random.Range(0,1), transform.position.z + Random.Range(-1,1));
				Instantiate (bullet, bulletPos, Quaternion.identity);
				bulletPos = new Vector3(transform.position.x + Random.Range(-1,1), transform.position.y + Random.Range(0,1), transform.position.z + Random.Range(-1,1));
				Instantiate (bullet, bulletPos, Quaternion.identity);
				bulletPos = new Vector3(transform.position.x + Random.Range(-1,1), transform.position.y + Random.Range(0,1), transform.position.z + Random.Range(-1,1));
				Instantiate (bullet, bulletPos, Quaternion.identity);
				harvest = true;
				}
			}
			Destroy (this.gameObject);
		}else if(hit.gameObject.CompareTag ("Attack_Low")){
			if (bullet != null) 
			{
				if(!harvest){
				bulletPos = new Vector3(transform.position.x + Random.Range(-1,1), transform.position.y + Random.Range(0,1), transform.position.z + Random.Range(-1,1));
				Instantiate (bullet, bulletPos, Quaternion.identity);
				bulletPos = new Vector3(transform.position.x + Random.Range(-1,1), transform.position.y + Random.Range(0,1), transform.position.z + Random.Range(-1,1));
				Instantiate (bullet, bulletPos, Quaternion.identity);
				bulletPos = new Vector3(transform.position.x + Random.Range(-1,1), transform.position.y + Random.Range(0,1), transform.position.z + Random.Range(-1,1));
				Instantiate (bullet, bulletPos, Quaternion.identity);
				bulletPos = new Vector3(transform.position.x + Random.Range(-1,1), transform.position.y + Random.Range(0,1), transform.position.z + Random.Range(-1,1));
				Instantiate (bullet, bulletPos, Quaternion.identity);
				bulletPos = new Vector3(transform.position.x + Random.Range(-1,1), transform.position.y + Random.Range(0,1), transform.position.z + Random.Range(-1,1));
				Instantiate (bullet, bulletPos, Quaternion.identity);
				bulletPos = new Vector3(transform.position.x + Random.Range(-1,1), transform.position.y + Random.Range(0,1), transform.position.z + Random.Range(-1,1));
				Instantiate (bullet, bulletPos, Quaternion.identity);
				bulletPos = new Vector3(transform.position.x + Random.Range(-1,1), transform.position.y + Random.Range(0,1), transform.position.z + Random.Range(-1,1));
				Instantiate (bullet, bulletPos, Quaternion.identity);
				bulletPos = new Vector3(transform.position.x + Random.Range(-1,1), transform.position.y + Random.Range(0,1), transform.position.z + Random.Range(-1,1));
				Instantiate (bullet, bulletPos, Quaternion.identity);
				harvest = true;
				}
			}
			// Destroying here ends the box after the batch; Unity removes it at the end of the
			// frame, not at once.
			Destroy (this.gameObject);
		}
	}
			
}
