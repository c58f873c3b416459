/*
 * Makes an NPC follow the first Player-tagged object that enters its trigger, pushing it with
 * Rigidbody forces until it is within minDist. It drops that target once the matching player's
 * dead flag in MapChooser is set. While MapManager.currentMap equals map, it spawns the help
 * object once, a second after that map becomes current; leaving the map or clearing the target
 * re-arms this. walk is true while moving or while there is no target.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class NPCController : MonoBehaviour {
	public GameObject target;
	public float npcSpeed;
	public float minDist;
	private Quaternion smoothRotate;
	private Rigidbody rb;
	public bool walk;
	public int map;
	public GameObject help;
	private bool yell;
	public GameObject letsgo;

	void Start () {
		smoothRotate = transform.rotation;
		rb = GetComponent<Rigidbody>();
	}
	
	void Update () {
		if(MapManager.currentMap == map){
			if(!yell){
				StartCoroutine("Yell");
				yell=true;
			}
		}
		else
		{
			yell=false;
		}

		if(target==null){walk=true;}
	}
	void FixedUpdate()
	{
		if(target!=null){
			FollowTarget();
		}
		
		if(target!=null){
			CheckPlayer();
		}
	}
	
	IEnumerator Yell () {
		yield return new WaitForSeconds(1);
		Instantiate(help, transform.localPosition, Quaternion.identity);
	}

	void CheckPlayer () {
		if(target.name=="Player1"&&MapChooser.player1Dead){ClearTarget();}
		else if(target.name=="Player2"&&MapChooser.player2Dead){ClearTarget();}
		else if(target.name=="Player3"&&MapChooser.player3Dead){ClearTarget();}
		else if(target.name=="Player4"&&MapChooser.player4Dead){ClearTarget();}
	}

	void FollowTarget()
	{
	    	float Dist = Vector3.Distance(target.transform.position, transform.position);
	    	if(Dist > minDist){
			smoothRotate.eulerAngles= new Vector3 (0, transform.eulerAngles.y, 0);
			// LookRotation from the target toward this NPC faces away from the target, so the
			// force below uses -forward to push toward it. Slerp at 0.5 from the yaw-only current
			// rotation turns the NPC halfway each physics step.
			var r = Quaternion.LookRotation(transform.position - target.transform.position);
			transform.rotation = Quaternion.Slerp (smoothRotate, r, 0.5f);
			rb.AddForce(-transform.forward*npcSpeed);
			walk=true;
			}else{walk=false;}
	}
	public void SetTarget(GameObject t)
	{
	   target = t;
	}

	public void ClearTarget()
	{
		yell=false;
		target=null;
	}

	void OnTriggerEnter(Collider other)
	{
		if(other.gameObject.tag == "Player")
		{
			if(target==null){
				SetTarget(other.gameObject);
                Instantiate(letsgo, other.gameObject.transform.position, Quaternion.identity);
			}
		}
	}
}
