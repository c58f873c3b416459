/*
 * Spawns a herd one zombie at a time from this point, waiting cooldown seconds between spawns and
 * moving along local Z after each. The count is copied from HerdSystem at start. Shard progress
 * and wave size pick the variant, and difficulty and level may add one boss.
 */
using UnityEngine;
using System.Collections;

public class SpawnHerd : MonoBehaviour {

	public GameObject zombie;
	GameObject prego, abom, feral;
	public GameObject boss;
	bool spawn;
	bool spawnboss;
	float cooldown;
	/// <summary>
	/// Spawns left for this spawner; later changes to HerdSystem.zomAmount do not affect it.
	/// </summary>
	int zomAmount;

	GameObject zom;
	GameObject bosszom;

	void Start () {
		prego = zombie;
		abom = zombie;
		feral = zombie;

		cooldown = HerdSystem.cooldown;
		zomAmount = HerdSystem.zomAmount;
	}
	
	void Spawn () {

		// Check is 0 to 3, one per shard flag that is set.
		int Check = 0;
		if (Shards.cave == true) { Check++; }
		if (Shards.crypt == true) { Check++; }
		if (Shards.hospital == true) { Check++; }

		// Spawns only when no cooldown is running, zombies remain and the frame rate is above 10.
		if (spawn == false && zomAmount > 0 && FPSCounter.fps > 10f){

			// Roll 0 to 9: 0-3 needs one shard and a wave over 10, 7-9 needs two and over 20, 5
			// needs all three and over 30; anything else spawns the normal zombie.
			int whatSpawns = UnityEngine.Random.Range(0,10);

			// Prego Zomble Spawns
			if (whatSpawns <= 3 && prego && Check > 0 && FPSCounter.fps > 10f && HerdSystem.zomAmount > 10){
				zom = Instantiate(prego, transform.position, Quaternion.identity) as GameObject;

			// Abominations
			} else if (whatSpawns >= 7 && abom && Check > 1 && FPSCounter.fps > 10f && HerdSystem.zomAmount > 20){
				zom = Instantiate(abom, transform.position, Quaternion.identity) as GameObject;

			// Feral Ferals
			} else if (whatSpawns == 5 && feral && Check > 2 && FPSCounter.fps > 10f && HerdSystem.zomAmount > 30){
				zom = Instantiate(feral, transform.position, Quaternion.identity) as GameObject;

			// Normal Zomble
			} else {
				zom = Instantiate(zombie, transform.position, Quaternion.identity) as GameObject;
			}

			// Spawned zombies are parented two levels up, not under this spawner.
			zom.transform.parent = transform.parent.parent;

			// Spawn A Boss if Hard Mode
			if (SaveOptions.difficulty >= 2){
				// Above difficulty 1, each spawn has a 60% boss chance from level 5; difficulty 1
				// has 30% from level 10 and difficulty 0 has 30% from level 15. spawnboss limits
				// it to one boss per spawner.
				int diceroll = UnityEngine.Random.Range(0,10);
				if (diceroll < 6 && spawnboss == false && HerdSystem.level > 4){
					Vector3 bossPos = new Vector3(transform.position.x, 3f, transform.position.z);
					boss = Instantiate(boss, bossPos, Quaternion.identity) as GameObject;
					boss.transform.parent = transform.parent.parent;
					spawnboss = true;
				}
			}

			//Set Normal
			if (SaveOptions.difficulty == 1){
				int diceroll = UnityEngine.Random.Range(0,10);
				if (diceroll < 3 && spawnboss == false && HerdSystem.level > 9){
					Vector3 bossPos = new Vector3(transform.position.x, 3f, transform.position.z);
					boss = Instantiate(boss, bossPos, Quaternion.identity) as GameObject;
					boss.transform.parent = transform.parent.parent;
					spawnboss = true;
				}
			}

			if (SaveOptions.difficulty == 0){
				int diceroll = UnityEngine.Random.Range(0,10);
				if (diceroll < 3 && spawnboss == false && HerdSystem.level > 14){
					Vector3 bossPos = new Vector3(transform.position.x, 3f, transform.position.z);
					boss = Instantiate(boss, bossPos, Quaternion.identity) as GameObject;
					boss.transform.parent = transform.parent.parent;
					spawnboss = true;
				}
			}


			StartCoroutine("Cool");
			spawn = true;
			zomAmount--;
		}
	} 

	IEnumerator Cool(){
		yield return new WaitForSeconds(cooldown);
		// After the wait the spawner jumps to a random whole Z from -20 to 19, so the next zombie
		// appears elsewhere along the line.
		transform.localPosition = new Vector3(transform.localPosition.x, transform.localPosition.y, UnityEngine.Random.Range(-20,20));
		spawn = false;
	}

	void Update(){
		// Spawn runs every frame, and its flags and cooldown set the actual rate.
		Spawn();
	}
}
