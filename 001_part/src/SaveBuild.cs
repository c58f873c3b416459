/*
 * Moves this object under WorldConstant/Hide/BUILD on start when that object exists.
 */
using UnityEngine;

public class SaveBuild : MonoBehaviour {

	GameObject hide;
	
	void Start () 
	{
		hide = GameObject.Find("WorldConstant/Hide/BUILD");
		if(hide)
		{
			transform.parent = hide.transform; 
		}
	}
}
