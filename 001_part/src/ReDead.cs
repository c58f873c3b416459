/*
 * Controls a networked zombie that wanders until it is given something to chase, then steers
 * toward it with physics force. A sight or sound trigger hands it a target through setTarget and
 * raises seesPlayer, and the StopF coroutines later clear both. FixedUpdate only moves it during a
 * started or practice round and once it stands above a height of 0.2. With the default health of
 * 2, bullets, scythes, explosions and fire stun it on the first hit and destroy it on the next. A
 * Hand trigger destroys it at once. Both paths credit WatcherSystem.zunits.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Networking;

public class ReDead : NetworkBehaviour
{
    private GameObject followMe;

    public bool seesPlayer = false;

    public float zombieSpeed;
    /// <summary>
    /// The speed captured in Start is restored when a knockout ends.
    /// </summary>
    private float setSpeed;

    private Quaternion smoothRotate;
    private Quaternion newRot;
    public int health = 2;

    public bool followPlayer = false;
    public bool followNoise = false;
    public bool followDead = false;
    public bool speedster = false;
    private Rigidbody rb;
    public float wanderTime;
    private float timer;

    public GameObject body;

    private bool returned;

	void Start ()
    {
        smoothRotate = transform.rotation;
        newRot = transform.rotation;
        rb = GetComponent<Rigidbody>();

        transform.eulerAngles = new Vector3 (transform.eulerAngles.x, Random.Range(0, 360), transform.eulerAngles.z);

        setSpeed = zombieSpeed;
    }
	
	void Update ()
    {
        timer += Time.deltaTime;
        // Every wanderTime seconds a new heading is chosen relative to the current one.
        // Random.Range with ints returns -90 through 89.
        if (timer >= wanderTime)
        {
            newRot.eulerAngles = new Vector3 (transform.eulerAngles.x, (transform.eulerAngles.y + (Random.Range(-90, 90))), transform.eulerAngles.z);
            timer = 0;
        }

        healthCare();
    }

    void FixedUpdate()
    {
        // && binds tighter than ||, so either round flag works, but each one still requires the
        // height check.
        if (TheHerd.started && transform.position.y > 0.2f || TheHerd.practice && transform.position.y > 0.2f)
        {
            // When seesPlayer is true but followMe is null, neither branch runs and the zombie
            // gets no force that step.
            if (seesPlayer && followMe)
            {
                BRAINS();
            }
            else if (!seesPlayer)
            {
                noBRAINS();
            }
        }
    }

    void healthCare()
    {
        if (health <= 0)
        {
            WatcherSystem.zunits++;
        }
    }

    IEnumerator KnockedOut()
    {
        zombieSpeed = 0;

        yield return new WaitForSeconds(5);

        zombieSpeed = setSpeed;
    }

    void noBRAINS()
    {
        smoothRotate.eulerAngles = new Vector3(0, transform.eulerAngles.y, 0);
        // Slerp at 0.05 turns only five percent of the remaining angle each physics step, which
        // gives a slow, wide turn before the forward push.
        transform.rotation = Quaternion.Slerp(smoothRotate, newRot, 0.05f);
        rb.AddForce(transform.forward * zombieSpeed);
    }

    void setTarget(GameObject player)
    {
        // While followPlayer is true, the current target is kept and new ones are ignored.
        if (!followPlayer)
        {
            followMe = player;
        }
    }

    void BRAINS()
    {

        smoothRotate.eulerAngles = new Vector3(0, transform.eulerAngles.y, 0);

        Quaternion lookRot = Quaternion.LookRotation(followMe.transform.position - transform.position);

        transform.rotation = Quaternion.Slerp(smoothRotate, lookRot, 0.05f);
        rb.AddForce(transform.forward * zombieSpeed);

    }

    void startFollow()
    {
        seesPlayer = true;
    }

    void followSound()
    {
        if (!followPlayer)
        {
            followNoise = true;
            seesPlayer = true;
            StartCoroutine ("StopF", followMe);
        }
    }

    /// <summary>
    /// followSound passes the current target, the sound source; it is followed for six seconds,
    /// then dropped.
    /// </summary>
    IEnumerator StopF (GameObject audio)
    {
        followMe = audio;
        seesPlayer = true;
        yield return new WaitForSeconds(6);
        followMe = null;
        seesPlayer = false;
    }

    void stopFollowC()
    {
        StartCoroutine ("StopF2");
    }

    IEnumerator StopF2()
    {

        followNoise = true;
        yield return new WaitForSeconds(6);
        followMe = null;
        seesPlayer = false;
        followNoise = false;
    }
		
	void OnTriggerEnter (Collider other)
    {
        if (other.gameObject.tag == "Hand")
        {
            // A speedster is worth 10 units instead of 1.
            if (!speedster)
            {
                WatcherSystem.zunits += 1;
            }
            else
            {
                WatcherSystem.zunits += 10;
            }

            Destroy(gameObject);
        }
    }

    void OnCollisionEnter (Collision hit)
    {
        if (hit.gameObject.CompareTag ("Bullet"))
        {
            // returned makes sure that only the first weapon hit, of any kind, credits a unit.
            if (!returned)
            {
                WatcherSystem.zunits += 1;
                returned = true;
            }
            // Worked example: health 2 drops to 1 and the zombie is stunned for five seconds. The
            // next hit finds health at 1 and destroys it.
            if (health > 1)
            {
                StartCoroutine("KnockedOut");
                health = 1;
            }
            else if (health == 1)
            {
                Destroy(gameObject);
            }
        }
        else if (hit.gameObject.CompareTag("Scythe"))
        {
            if (!returned)
            {
                WatcherSystem.zunits += 1;
                returned = true;
            }
            if (health > 1)
            {
                StartCoroutine("KnockedOut");
                health = 1;
            }
            else if (health == 1)
            {
                Destroy(gameObject);
            }
        }
        else if (hit.gameObject.CompareTag("Explosion"))
        {
            if (!returned)
            {
                WatcherSystem.zunits += 1;
                returned = true;
            }
            if (health > 1)
            {
                StartCoroutine("KnockedOut");
                health = 1;
            }
            else if (health == 1)
            {
                Destroy(gameObject);
            }
        }
        else if (hit.gameObject.CompareTag("Fire"))
        {
            if (!returned)
            {
                WatcherSystem.zunits += 1;
                returned = true;
            }
            if (health > 1)
            {
                StartCoroutine("KnockedOut");
                health = 1;
            }
            else if (health == 1)
            {
                Destroy(gameObject);
            }
        }
    }

    #region PUN_METHODS
    void UNetVersion()
    {

    }


    public override bool OnSerialize(NetworkWriter writer, bool forceAll)
    {
        // Returning false tells the networking layer that nothing was written, so no state is
        // synced.
        return false;
    }

    public override void OnDeserialize(NetworkReader reader, bool initialState)
    {

    }
    #endregion
}
