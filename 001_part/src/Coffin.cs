/*
 * Limits how many coffins stay in play by using a static flag and owner shared by all instances,
 * and breaks a coffin open when an attack hits it. Start either claims the flag or removes the
 * newcomer's parent object. OnDestroy releases the flag once the owning object is gone.
 * OnCollisionEnter spawns drops and effects, then removes the coffin or only this component.
 */
using UnityEngine;

public class Coffin : MonoBehaviour
{

	/// <summary>
	/// Prefab spawned on a qualifying hit at a fixed height in front of the coffin; when it is
	/// null, this drop is skipped.
	/// </summary>
	public GameObject obj;
	/// <summary>
	/// Pool for the random drop used when array is set; the integer Random.Range excludes its upper
	/// bound, so any index from 0 to Length-1 can be picked.
	/// </summary>
	public GameObject[] objarray;
	public bool array;
	/// <summary>
	/// When set, a hit removes only this component, so the coffin object stays but stops reacting
	/// to attacks.
	/// </summary>
	public bool dontdel;
	public bool particle;
	public GameObject fx;
	/// <summary>
	/// Shared by every Coffin instance. It is set when a coffin survives Start and is treated as clear
	/// once the coffin object that set it is gone.
	/// </summary>
	public static bool coffinplaced;
	/// <summary>
	/// The object that last claimed coffinplaced; once Unity has destroyed it, comparing it with
	/// null gives true and the claim counts as free.
	/// </summary>
	private static GameObject coffinowner;
	


	void OnDestroy()
	{
		// The flag is cleared only once the coffin object holding it is gone, so a later coffin is
		// allowed to stay.
		if (coffinplaced && coffinowner == null)
		{
			coffinplaced = false;
		}
	}


	void Start ()
	{
		// A coffin stays if no claim exists, if the claiming object is gone, or if
		// CharacterSelect.gravedigger is set, in which case it takes the claim over from any
		// current owner.
		if (!coffinplaced || coffinowner == null || CharacterSelect.gravedigger)
		{
			coffinplaced = true;
			coffinowner = gameObject;
			return;
		}
		else
		{
			// Otherwise the whole parent object is removed, so everything under it goes too.
			Destroy(transform.parent.gameObject);
			return;
		}
		
	
	}

	void OnCollisionEnter(Collision hit)
	{
		// Example: a coffin at (4, 0, 10) spawns obj at (4, 1.25, 7), a fixed height and three
		// units lower on z.
		Vector3 position = new Vector3(transform.position.x, 1.25f, transform.position.z - 3);

		// An object carries a single tag, so at most one of the four identical branches runs per
		// collision.
		if (hit.gameObject.CompareTag("Attack_Max"))
		{
			if (obj != null)
			{
				GameObject spawnobject = Instantiate(obj, position, Quaternion.identity);
				spawnobject.transform.parent = transform.parent;

			}
		
			if (array)
			{
				GameObject go = Instantiate(objarray[Random.Range(0,  objarray.Length)], transform.position, Quaternion.identity);
				go.transform.parent = transform.parent;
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


		}

		if (hit.gameObject.CompareTag("Attack_High"))
		{
			if (obj != null)
			{
				GameObject spawnobject = Instantiate(obj, position, Quaternion.identity);
				spawnobject.transform.parent = transform.parent;
				
			}
			
			if (array)
			{
				GameObject go = Instantiate(objarray[Random.Range(0, objarray.Length)], transform.position, Quaternion.identity);
				go.transform.parent = transform.parent;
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


		}

		if (hit.gameObject.CompareTag("Attack_Medium"))
		{
			if (obj != null)
			{
				GameObject spawnobject = Instantiate(obj, position, Quaternion.identity);
				spawnobject.transform.parent = transform.parent;
				
			}
			
			if (array)
			{
				GameObject go = Instantiate(objarray[Random.Range(0,  objarray.Length)], transform.position, Quaternion.identity);
				go.transform.parent = transform.parent;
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


		}
		if (hit.gameObject.CompareTag("Attack_Low"))
		{
			if (obj != null)
			{
				GameObject spawnobject = Instantiate(obj,position, Quaternion.identity);
				spawnobject.transform.parent = transform.parent;
				
			}
			
			if (array)
			{
				GameObject go = Instantiate(objarray[Random.Range(0,  objarray.Length)], transform.position, Quaternion.identity);
				go.transform.parent = transform.parent;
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


		}

	}
}
