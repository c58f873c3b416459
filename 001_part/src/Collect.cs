/*
 * Turns a breakable object into drops when an attack collides with it, then rumbles the attacking
 * player's controller. Start can roll rng once, and that roll decides whether obj drops.
 * OnCollisionEnter handles four attack tags identically except for the vibration time. Each branch
 * spawns obj and a random objarray entry under the same parent, plays fx, and sets
 * TutorialQuest.trash when an array drop happens. It then removes the object or only this
 * component.
 */
using UnityEngine;

public class Collect : MonoBehaviour {
	[DontSaveMember]
	public GameObject obj;
	[DontSaveMember]
	public GameObject[] objarray;
	public bool array;
	/// <summary>
	/// When set, a hit removes only this component, so the object stays in the scene but ignores
	/// later attacks.
	/// </summary>
	public bool dontdel;
	public bool particle;
	[DontSaveMember]
	public GameObject fx;
	public bool random;
	/// <summary>
	/// Rolled once in Start and read on every hit, so in random mode a given object either always
	/// or never drops obj.
	/// </summary>
	int rng;
	
	void Start () {
		if (random)
		{
			// The integer overload excludes 10, so rng runs from 1 to 9; the later rng < 4 test
			// passes for 1, 2 and 3, a one in three chance.
			rng = Random.Range(1, 10);

		}
		
	}
	
	void OnCollisionEnter(Collision hit)
	{
		// Only one of these branches can run, because an object has a single tag. Vibration time
		// is Max 0.25 s, High 0.2, Medium 0.15 and Low 0.1.
		if (hit.gameObject.CompareTag("Attack_Max"))
		{
			if (obj != null)
			{
				if (!random) {
					// Unlike the coffin's offset spawn, this drop appears at the object's own
					// position and under its parent.
					GameObject spawnobject = Instantiate (obj, transform.position, Quaternion.identity);
					spawnobject.transform.parent = transform.parent;
				}
				else
					{
					if (rng < 4)
					{
						GameObject spawnobject = Instantiate (obj, transform.position, Quaternion.identity);
						spawnobject.transform.parent = transform.parent;
					}
				}
			}
			
			if (array)
			{
				GameObject go = Instantiate(objarray[Random.Range(0,  objarray.Length)], transform.position, Quaternion.identity);
				go.transform.parent = transform.parent;
				// Only the array drop sets TutorialQuest.trash; obj drops and particle effects
				// leave it unchanged.
				TutorialQuest.trash = true;
			}
			if (particle)
			{
				GameObject temp = Instantiate(fx, transform.position, Quaternion.identity);
				// The effect copy removes itself after one second.
				Destroy(temp, 1);
			}
			// Unity defers Destroy until the end of the current frame, so the vibration code below
			// still runs after this call in both cases.
			if (!dontdel)
				Destroy(gameObject);
			else
				Destroy(this);
			
		
			// Motor 0 at full strength; only the duration changes between attack tags.
			int index = 0;
			float strenghPwr = 1.0f;
			float time = 0.25f;	 	
			
			// The name of the attacking object picks the Rewired player: Player1Attack maps to
			// index 0 up to Player4Attack at 3. Any other name gives no rumble.
			if(hit.transform.name == "Player1Attack"){
				Rewired.ReInput.players.Players[0].SetVibration(index, strenghPwr, time);
			}
			if(hit.transform.name == "Player2Attack"){
				Rewired.ReInput.players.Players[1].SetVibration(index, strenghPwr, time);
			}
			if(hit.transform.name == "Player3Attack"){
				Rewired.ReInput.players.Players[2].SetVibration(index, strenghPwr, time);
			}
			if(hit.transform.name == "Player4Attack"){
				Rewired.ReInput.players.Players[3].SetVibration(index, strenghPwr, time);
			}
		}
		
		if (hit.gameObject.CompareTag("Attack_High"))
		{
			if (obj != null)
			{
				if (!random)
				{
						GameObject spawnobject = Instantiate (obj, transform.position, Quaternion.identity);
						spawnobject.transform.parent = transform.parent;
					
				}
				else
				{
						if (rng < 4)
						{
							GameObject spawnobject = Instantiate (obj, transform.position, Quaternion.identity);
							spawnobject.transform.parent = transform.parent;
						}
					}
			}
			
			if (array)
			{
				GameObject go = Instantiate(objarray[Random.Range(0, objarray.Length)], transform.position, Quaternion.identity);
				go.transform.parent = transform.parent;
				TutorialQuest.trash = true;
			}
			if (particle)
			{
				GameObject temp = Instantiate(fx, transform.position, Quaternion.identity);
				Destroy(temp, 1);
			}
			if (!dontdel)
				Destroy(gameObject);
			else
				Destroy(this);
			
			int index = 0;
			float strenghPwr = 1.0f;
			float time = 0.2f;	 	
			
			if(hit.transform.name == "Player1Attack"){
				Rewired.ReInput.players.Players[0].SetVibration(index, strenghPwr, time);
			}
			if(hit.transform.name == "Player2Attack"){
				Rewired.ReInput.players.Players[1].SetVibration(index, strenghPwr, time);
			}
			if(hit.transform.name == "Player3Attack"){
				Rewired.ReInput.players.Players[2].SetVibration(index, strenghPwr, time);
			}
			if(hit.transform.name == "Player4Attack"){
				Rewired.ReInput.players.Players[3].SetVibration(index, strenghPwr, time);
			}
		}
		
		if (hit.gameObject.CompareTag("Attack_Medium"))
		{
			if (obj != null)
			{
				if (!random)
				{
						GameObject spawnobject = Instantiate (obj, transform.position, Quaternion.identity);
						spawnobject.transform.parent = transform.parent;
					
				}
				else
				{
						if (rng < 4)
						{
							GameObject spawnobject = Instantiate (obj, transform.position, Quaternion.identity);
							spawnobject.transform.parent = transform.parent;
						}
					}
			}
			
			if (array)
			{
				GameObject go = Instantiate(objarray[Random.Range(0,  objarray.Length)], transform.position, Quaternion.identity);
				go.transform.parent = transform.parent;
				TutorialQuest.trash = true;
			}
			if (particle)
			{
				GameObject temp = Instantiate(fx, transform.position, Quaternion.identity);
				Destroy(temp, 1);
			}
			if (!dontdel)
				Destroy(gameObject);
			else
				Destroy(this);
			
			int index = 0;
			float strenghPwr = 1.0f;
			float time = 0.15f;	 	
			
			if(hit.transform.name == "Player1Attack"){
				Rewired.ReInput.players.Players[0].SetVibration(index, strenghPwr, time);
			}
			if(hit.transform.name == "Player2Attack"){
				Rewired.ReInput.players.Players[1].SetVibration(index, strenghPwr, time);
			}
			if(hit.transform.name == "Player3Attack"){
				Rewired.ReInput.players.Players[2].SetVibration(index, strenghPwr, time);
			}
			if(hit.transform.name == "Player4Attack"){
				Rewired.ReInput.players.Players[3].SetVibration(index, strenghPwr, time);
			}
		}
		// Low attacks use the same drop handling and the shortest rumble.
		if (hit.gameObject.CompareTag("Attack_Low"))
		{
			if (obj != null)
			{
				if (!random)
				{
						GameObject spawnobject = Instantiate (obj, transform.position, Quaternion.identity);
						spawnobject.transform.parent = transform.parent;
					
				}
				else
				{
						if (rng < 4)
						{
							GameObject spawnobject = Instantiate (obj, transform.position, Quaternion.identity);
							spawnobject.transform.parent = transform.parent;
						}
					}
			}
			
			if (array)
			{
				GameObject go = Instantiate(objarray[Random.Range(0,  objarray.Length)], transform.position, Quaternion.identity);
				go.transform.parent = transform.parent;
				TutorialQuest.trash = true;
			}
			if (particle)
			{
				GameObject temp = Instantiate(fx, transform.position, Quaternion.identity);
				Destroy(temp, 1);
			}
			if (!dontdel)
				Destroy(gameObject);
			else
				Destroy(this);
			
			int index = 0;
			float strenghPwr = 1.0f;
			float time = 0.1f;	 	
			
			if(hit.transform.name == "Player1Attack"){
				Rewired.ReInput.players.Players[0].SetVibration(index, strenghPwr, time);
			}
			if(hit.transform.name == "Player2Attack"){
				Rewired.ReInput.players.Players[1].SetVibration(index, strenghPwr, time);
			}
			if(hit.transform.name == "Player3Attack"){
				Rewired.ReInput.players.Players[2].SetVibration(index, strenghPwr, time);
			}
			if(hit.transform.name == "Player4Attack"){
				Rewired.ReInput.players.Players[3].SetVibration(index, strenghPwr, time);
			}
		}
	}
}
