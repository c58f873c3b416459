/*
 * Handles the proximity and impact callbacks of the partial Car class. While a Player-tagged
 * collider stays in the trigger, it records which of Player1 to Player4 is near, seats that player
 * as a passenger if a different player drives and seats remain, and opens the menu once per entry.
 * NPC objects take the first empty of seven NPC slots while someone drives and
 * MapManager.targetMap is nonzero. Leaving the trigger closes the menu, and hitting Zombie, Tree
 * or Harvest objects spawns sound and particle prefabs and sets camera shake.
 */
using UnityEngine;

public partial class Car : MonoBehaviour {

    /// <summary>
    /// OnTriggerStay fires every physics step while a collider overlaps, so each branch guards
    /// against repeating itself: the incar flags stop a player being seated twice and active stops
    /// the menu being reopened each step.
    /// </summary>
    void OnTriggerStay(Collider hit) {
        if (hit.gameObject.CompareTag("Player")) {
            // Players are told apart only by object name, and player ends up holding the number of
            // whichever Player object was handled last.
            if (hit.gameObject.transform.name == "Player1") {
                player = 1;
                // Boarding as a passenger needs a driver (driver > 0), a player other than the
                // driver, and a free seat; with seats 4 and seated 3 one more boards and any later
                // one is refused.
                if (driver > 0 && driver != player && p1incar == false && seated < seats) {
                    p1incar = true;
                    seated += 1;
                }
                if (active == false) {
                    menu = true;
                    active = true;
                }
            }
            if (hit.gameObject.transform.name == "Player2") {
                player = 2;
                if (driver > 0 && driver != player && p2incar == false && seated < seats) {
                    p2incar = true;
                    seated += 1;
                }
                if (active == false) {
                    menu = true;
                    active = true;
                }
            }
            if (hit.gameObject.transform.name == "Player3") {
                player = 3;
                if (driver > 0 && driver != player && p3incar == false && seated < seats) {
                    p3incar = true;
                    seated += 1;
                }
                if (active == false) {
                    menu = true;
                    active = true;
                }
            }
            if (hit.gameObject.transform.name == "Player4") {
                player = 4;
                if (driver > 0 && driver != player && p4incar == false && seated < seats) {
                    p4incar = true;
                    seated += 1;
                }
                if (active == false) {
                    menu = true;
                    active = true;
                }
            }
            // Only objects named NPC qualify, and those already stored in npc1 to npc7 are
            // skipped, so an NPC that keeps overlapping isn't seated again on later steps.
            if (hit.gameObject.transform.name == "NPC" && hit.gameObject != npc1 &&
                hit.gameObject != npc2 && hit.gameObject != npc3 && hit.gameObject != npc4 &&
                hit.gameObject != npc5 && hit.gameObject != npc6 && hit.gameObject != npc7) {
                // The else-if chain looks only at the first empty slot; with slots 1 and 2 filled,
                // the NPC goes to slot 3 if a driver exists, targetMap isn't 0 and a seat is free.
                if (npcincar1 == false) {
                    if (driver > 0 && MapManager.targetMap != 0 && npcincar1 == false && seated < seats) {
                        npc1 = hit.gameObject;
                        npcincar1 = true;
                        seated += 1;
                    }
                } else if (npcincar2 == false) {
                    if (driver > 0 && MapManager.targetMap != 0 && npcincar2 == false && seated < seats) {
                        npc2 = hit.gameObject;
                        npcincar2 = true;
                        seated += 1;
                    }
                } else if (npcincar3 == false) {
                    if (driver > 0 && MapManager.targetMap != 0 && npcincar3 == false && seated < seats) {
                        npc3 = hit.gameObject;
                        npcincar3 = true;
                        seated += 1;
                    }
                } else if (npcincar4 == false) {
                    if (driver > 0 && MapManager.targetMap != 0 && npcincar4 == false && seated < seats) {
                        npc4 = hit.gameObject;
                        npcincar4 = true;
                        seated += 1;
                    }
                } else if (npcincar5 == false) {
                    if (driver > 0 && MapManager.targetMap != 0 && npcincar5 == false && seated < seats) {
                        npc5 = hit.gameObject;
                        npcincar5 = true;
                        seated += 1;
                    }
                } else if (npcincar6 == false) {
                    if (driver > 0 && MapManager.targetMap != 0 && npcincar6 == false && seated < seats) {
                        npc6 = hit.gameObject;
                        npcincar6 = true;
                        seated += 1;
                    }
                } else if (npcincar7 == false) {
		            if (driver > 0 && MapManager.targetMap != 0 && npcincar7 == false && seated < seats) {
			            npc7 = hit.gameObject;
			            npcincar7 = true;
                        seated += 1;
                    }
                }
            }
        }
    }

		/// <summary>
		/// Any Player-tagged collider leaving clears the menu, even if another player still
		/// overlaps; that player's next OnTriggerStay reopens it because active is then false.
		/// </summary>
		void OnTriggerExit(Collider hit) {
		if (hit.gameObject.CompareTag("Player")) {
			if (active == true) {
               	menu = false;
               	active = false;
            }
        }
    }

    void OnCollisionEnter(Collision other) {
        // && binds tighter than ||, so each clause pairs placed == false with one of the three
        // tags.
        if (placed == false && other.gameObject.tag == "Zombie" || placed == false && other.gameObject.tag == "Tree" || placed == false && other.gameObject.tag == "Harvest") {
            Instantiate(sound, transform.position, Quaternion.identity);
            // The particle spawns at the first contact point of the collision, while the sound
            // spawns at the car's own position.
            Instantiate(particle, other.contacts[0].point, Quaternion.identity);
            placed = true;
            // The same shake value is used both as the camera shake duration and as its strength.
            CameraShake.shakeDuration = shake;
            CameraShake.shakeAmount = shake;
        }
        // placed is cleared at the end of every call, so each new qualifying collision plays the
        // effects again.
        placed = false;
    }
}
