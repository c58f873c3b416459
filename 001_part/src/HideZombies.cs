/*
 * Enables the zombies object only while target is closer than distance to this object; the check
 * runs each frame, but only after Starter's one-second wait sets started.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class HideZombies : MonoBehaviour {
	public GameObject target;
	public GameObject zombies;
	private float dist;
	public float distance =2;
	private bool started;

	void Start () {
		StartCoroutine ("Starter");
	}
	
	void Update () {
		if(started){
			dist = Vector3.Distance(target.transform.position, transform.position);
			    if(dist<distance)
				{
					if(!zombies.activeSelf){zombies.SetActive(true);}
				}
		    	else
		    	{
					if(zombies.activeSelf){zombies.SetActive(false);}
				}
		}
	}
	IEnumerator Starter () {
		yield return new WaitForSeconds(1);
		started=true;
	}
}
