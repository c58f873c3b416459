/*
 * Every LateUpdate, sets this object's scale to 2 while Cheats.bighead is on, and back to 1
 * otherwise.
 */
using UnityEngine;

public class BigHeads : MonoBehaviour 
{
	void Start ()
	{
		
	}

	void LateUpdate ()
	{
		if (Cheats.bighead) 
		{
			transform.localScale = new Vector3 (2, 2, 2);
		} 
		else 
		{
			transform.localScale = new Vector3 (1, 1, 1);
		}
	}
}
