/*
 * Turns ZombieController flags into the Animator's integer "state" each frame, with later checks
 * winning: walk gives 1 or 0, bite 2, hit 3, spit 2, eat 4. Bite and hit are one-shot flags
 * cleared once read, while spit lasts until Wait clears it after wait seconds.
 */
using UnityEngine;
using System.Collections;

public class ZombieAnim : MonoBehaviour {

	void Start () {
	
	}

	public ZombieController zom;

	public int animState;

	public float wait;

	private bool spitWaiting;

	/// <summary>
	/// Resets the guard so that a spit flag can start a fresh Wait later.
	/// </summary>
	void OnDisable ()
	{
		spitWaiting = false;
	}

	IEnumerator Wait()
	{
		yield return new WaitForSeconds(wait);
		
		zom.spit = false;
		zom.walk = false;
		// Ends the spit pose by clearing spit and walk together.
		animState = 1;
		spitWaiting = false;
	}
	
	void Update () 
	{
		if (zom.walk == true) 
		{
			animState = 1;
		}

		else 
		{
			animState = 0;
		}

		if (zom.bite == true) 
		{
			animState = 2;
			zom.bite = false;
		}

		if (zom.hit == true) 
		{
			animState = 3;
			zom.hit = false;
		}

		// spit stays set until Wait ends; only one Wait coroutine runs at a time.
		if (zom.spit == true) 
		{
			animState = 2;
			if (!spitWaiting)
			{
				spitWaiting = true;
				StartCoroutine ("Wait");
			}
		}

		if (zom.eat == true) 
		{
			animState = 4;
		}

		if (zom.walk == false && animState != 2 && animState != 3 && zom.spit == false && zom.eat == false) 
		{
			animState = 0;
		}
		
	if (GetComponent<Animator> () != null) 
	{	
		GetComponent<Animator> ().SetInteger ("state", animState);
	}
}
}
