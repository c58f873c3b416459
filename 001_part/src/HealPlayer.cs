using UnityEngine;

/// <summary>
/// No behaviour; the component does nothing.
/// </summary>
public class HealPlayer : MonoBehaviour {

	// Use this for initialization
	void Start () 
    {
	    
	}
	
	// Update is called once per frame
	void Update () 
    {
	   
	}
}
