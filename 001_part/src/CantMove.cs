/*
 * Each frame, sets this object's renderer material from HerdSystem.time: lit when above nine
 * seconds, unlit at exactly nine or below.
 */
using UnityEngine;

public class CantMove : MonoBehaviour {
	public Material lit;
	public Material unlit;
	
	Renderer rend;

	// Use this for initialization
	void Start () {
		// Cached once here; Update uses it every frame without a null check, so the object needs a
		// Renderer.
		rend = GetComponent<Renderer> ();
	}
	
	// Update is called once per frame
	void Update () {
		if (HerdSystem.time > 9f)
		{
			if(rend.sharedMaterial!=lit)
			{
				rend.sharedMaterial=lit;
			}
		}
		else
		{
			if(rend.sharedMaterial!=unlit)
			{
				rend.sharedMaterial=unlit;
			}
		}
	}
}
