/*
 * Drives a small animal that reacts when a player or zombie enters its trigger. OnTriggerEnter
 * keeps only the first player and the first zombie it meets. Update then plays the frog or crow
 * reaction, turns the animal toward the zombie if one is set or else toward the player, and
 * destroys the object wait seconds after a player target appears. The look and follow helpers drop
 * the player target once it is farther away than maxDist.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Animal : MonoBehaviour
{
    public float maxDist = 10;
    public float wait = 3;
    public GameObject targetPlayer;
    public GameObject targetZombie;
    public GameObject targetLook;
    public float npcSpeed;
    public float minDist;

    private Quaternion smoothRotate;

    public float cooldown;
    public AnimalAnim anim;

    public bool crow;
    public bool frog;

    private Vector3 targetPos;

    public void Start()
    {
        smoothRotate = transform.rotation;
        transform.name = "Animal NPC";
    }

    void Update()
    {
        if (targetPlayer != null)
        {
            if (frog)
            {
                Jump();
            }

            if (crow)
            {
                Fly();
            }

            // The first of these coroutines destroys the object wait seconds after a player target
            // was set.
            StartCoroutine("Delete");
        }

        if (targetZombie == null && targetPlayer != null)
        {
            targetLook = targetPlayer;
            LookAtTarget();
        }
        if (targetZombie != null)
        {
            targetLook = targetZombie;
            LookAtTarget();
        }

        if (targetZombie == null && targetPlayer == null && crow)
        {
            anim.animState = 30;
        }
    }

    IEnumerator Delete ()
    {
        yield return new WaitForSeconds(wait);
        Destroy(gameObject);
    }

    void Jump ()
    {
        anim.animState = 2;
    }

    void Fly()
    {
        anim.animState = 20;
        // Translate works in local space, so the crow moves backward and upward relative to its
        // own facing at 10 and 4 units per second.
        transform.Translate(-Vector3.forward * 10 * Time.deltaTime);
        transform.Translate(Vector3.up * 4 * Time.deltaTime);
    }

    void FollowTarget()
    {
        if (targetPlayer)
        {
            float dist = Vector3.Distance(targetPlayer.transform.position, transform.position);
            if (dist > maxDist)
            {
                targetPlayer = null;
                targetLook = null;
            }
            // Example with maxDist 10 and minDist below 12: a player at distance 12 is cleared
            // above, yet this branch still sets state 20 and speed 10; the null check below then
            // prevents any move toward it.
            if (dist > minDist)
            {
                if (dist > 10)
                {
                    anim.animState = 20;
                    npcSpeed = 10;
                }
                else
                {
                    anim.animState = 1;
                    npcSpeed = 3;
                }

                if (targetPlayer)
                {
                    transform.position = Vector3.MoveTowards(transform.position, targetPlayer.transform.position, npcSpeed * Time.deltaTime);
                }
            }
            else
            {
                anim.animState = 0;
            }
        }
        else
        {
            transform.rotation = Quaternion.identity;
        }
    }

    void LookAtTarget()
    {
        if (targetPlayer)
        {
            float dist = Vector3.Distance(targetPlayer.transform.position, transform.position);
            if (dist > maxDist)
            {
                targetPlayer = null;
                targetLook = null;
            }
        }

        // Keeps only the current yaw, so the blend always starts from an upright rotation.
        smoothRotate.eulerAngles = new Vector3(0, transform.eulerAngles.y, 0);

        if (targetLook)
        {
            Quaternion lookRot = Quaternion.LookRotation(targetLook.transform.position - transform.position);
            // Slerp at 0.5 covers half the remaining turn each frame, so the animal eases toward
            // its target over several frames. LookRotation uses the full offset, so a height
            // difference also tilts it.
            transform.rotation = Quaternion.Slerp(smoothRotate, lookRot, 0.5f);
        }
    }

    void FixedUpdate()
    {
        // The inverted mask lets the downward ray hit every layer except layer 8.
        int layerMask = 1 << 8;
        layerMask = ~layerMask;

        RaycastHit hit;
        if (Physics.Raycast (transform.position, -Vector3.up, out hit, 100f, layerMask))
        {
            if (hit.distance > 1.5f)
            {
            }
        }
    }

    private void SetTargetPlayer(GameObject tP)
    {
        targetPlayer = tP;
    }

    private void SetTargetZombie(GameObject tZ)
    {
        targetZombie = tZ;
    }

    public void ClearTarget()
    {
        targetPlayer = null;
    }

    void OnTriggerEnter (Collider other)
    {
        if (other.gameObject.tag == "Player")
        {
            // Only the first player is kept, and later players are ignored until the target is
            // cleared.
            if (targetPlayer == null)
            {
                SetTargetPlayer(other.gameObject);
            }

        }
        else if (other.gameObject.tag == "Zombie")
        {
            if (targetZombie == null)
            {
                SetTargetZombie(other.gameObject);
            }
        }
    }
}
