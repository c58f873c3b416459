/*
 * Moves this object under WorldConstant/Hide/Farm when it starts.
 */
using UnityEngine;

public class SaveFarm : MonoBehaviour {

	GameObject hide;
	
	void Start () 
	{
		if(!hide){
			hide = GameObject.Find("WorldConstant/Hide/Farm");
			transform.parent = hide.transform; 
		}
	}
}
