/*
 * Replaces this placeholder with a copy of fire at the same pose and under the same parent.
 */
using UnityEngine;

public class SetCamp : MonoBehaviour {
	public GameObject fire;
	
	void Start (){
		GameObject clone;
		clone = (GameObject)Instantiate(fire, transform.position, transform.rotation);
		clone.transform.parent = transform.parent;
		Destroy(gameObject);
	}
}
