/*
 * Spawns the stump prefab at this object's position and rotation.
 */
using UnityEngine;

public class LeaveStump : MonoBehaviour {

	[DontSaveMember]
	public GameObject stump;

	void Start () {
		Instantiate (stump, transform.position, transform.rotation);
	}


}
