/*
 * When a collider tagged with any of the four attack strengths enters this trigger, the bottle's
 * renderer is hidden and the glass object is shown. The bottle object is then destroyed one second
 * later. Every one of these tags takes the same path, and any other tag leaves the bottle intact.
 */
using UnityEngine;

public class BottleShatter : MonoBehaviour {

	public GameObject bottle;
	public Renderer bottlerend;
	public GameObject glass;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnTriggerEnter( Collider hit){
		
		if (hit.gameObject.CompareTag("Attack_Max")){
			
			Destroy (bottle, 1);
			bottlerend.enabled = false;
			glass.SetActive(true);
			
		}else if (hit.gameObject.CompareTag("Attack_High")){
			
			Destroy (bottle, 1);	
			bottlerend.enabled = false;
			glass.SetActive(true);
			
		}else if (hit.gameObject.CompareTag("Attack_Medium")){
			
			Destroy (bottle, 1);			
			bottlerend.enabled = false;
			glass.SetActive(true);
			
		}else if (hit.gameObject.CompareTag("Attack_Low")){
			
			Destroy (bottle, 1);			
			bottlerend.enabled = false;
			glass.SetActive(true);
		}
	}
}
