/*
 * A zombie controller that wanders on its own and steers toward a target once seesPlayer is set
 * and followMe holds an object. Sight triggers such as TestseePlayer supply the target through
 * setTarget and toggle seesPlayer and followPlayer. The sound handlers follow a target for six
 * seconds before dropping it. Any hit by a bullet, scythe, explosion or fire, or a Hand trigger,
 * destroys it at once and credits WatcherSystem.zunits.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Networking;

public class TestZombie : NetworkBehaviour
{
    private GameObject followMe;

    public bool seesPlayer = false;

    public float zombieSpeed;

    private Quaternion smoothRotate;
    private Quaternion newRot;

    public bool followPlayer = false;
    public bool followNoise = false;
    public bool followDead = false;
    public bool speedster = false;
    private Rigidbody rb;
    public float wanderTime;
    private float timer;

    public GameObject body;

    void Start()
    {
        smoothRotate = transform.rotation;
        newRot = transform.rotation;
        rb = GetComponent<Rigidbody>();

        transform.eulerAngles = new Vector3(transform.eulerAngles.x, Random.Range(0, 360), transform.eulerAngles.z);
    }

    void Update()
    {
        timer += Time.deltaTime;
        // Each wanderTime seconds it picks a new heading between 90 degrees to one side and 89
        // degrees to the other of the current one.
        if (timer >= wanderTime)
        {
            newRot.eulerAngles = new Vector3(transform.eulerAngles.x, (transform.eulerAngles.y + (Random.Range(-90, 90))), transform.eulerAngles.z);
            timer = 0;
        }

    }

    void FixedUpdate()
    {
        // Movement waits for a started or practice round and for the body to rise above a height
        // of 0.2.
        if (TheHerd.started && transform.position.y > 0.2f || TheHerd.practice && transform.position.y > 0.2f)
        {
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

    void noBRAINS()
    {
        smoothRotate.eulerAngles = new Vector3(0, transform.eulerAngles.y, 0);
        // Turns five percent of the remaining angle each physics step, then pushes forward using
        // zombieSpeed as the force.
        transform.rotation = Quaternion.Slerp(smoothRotate, newRot, 0.05f);
        rb.AddForce(transform.forward * zombieSpeed);
    }

    void setTarget(GameObject player)
    {
        // TestseePlayer sends setTarget before it sets followPlayer, so a new player gets through.
        // Later setTarget calls are ignored while followPlayer stays true.
        if (!followPlayer)
        {
            followMe = player;
        }
    }

    void BRAINS()
    {

        smoothRotate.eulerAngles = new Vector3(0, transform.eulerAngles.y, 0);

        // LookRotation uses the full offset, so a target above or below also tilts the zombie.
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
            // Passes the current followMe into StopF, which keeps it for six seconds and then
            // clears it along with seesPlayer.
            StartCoroutine("StopF", followMe);
        }
    }

    IEnumerator StopF(GameObject audio)
    {
        followMe = audio;
        seesPlayer = true;
        yield return new WaitForSeconds(6);
        followMe = null;
        seesPlayer = false;
    }

    void stopFollowC()
    {
        StartCoroutine("StopF2");
    }

    IEnumerator StopF2()
    {

        // followNoise stays true for six seconds, after which the target and the sight flag are
        // cleared together.
        followNoise = true;
        yield return new WaitForSeconds(6);
        followMe = null;
        seesPlayer = false;
        followNoise = false;
    }

    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "Hand")
        {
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

    void OnCollisionEnter(Collision hit)
    {
        if (hit.gameObject.CompareTag("Bullet"))
        {
            // A speedster credits 10 units instead of 1.
            if (!speedster)
            {
                WatcherSystem.zunits += 1;
            }
            else
            {
                WatcherSystem.zunits += 10;
            }

            WatcherSystem.zunitGen = 10;
            Destroy(gameObject);
        }
        else if (hit.gameObject.CompareTag("Scythe"))
        {
            if (!speedster)
            {
                WatcherSystem.zunits += 1;
            }
            else
            {
                WatcherSystem.zunits += 10;
            }

            WatcherSystem.zunitGen = 10;
            Destroy(gameObject);
        }
        else if (hit.gameObject.CompareTag("Explosion"))
        {
            if (!speedster)
            {
                WatcherSystem.zunits += 1;
            }
            else
            {
                WatcherSystem.zunits += 10;
            }

            WatcherSystem.zunitGen = 10;
            Destroy(gameObject);
        }
        else if (hit.gameObject.CompareTag("Fire"))
        {
            if (!speedster)
            {
                WatcherSystem.zunits += 1;
            }
            else
            {
                WatcherSystem.zunits += 10;
            }

            WatcherSystem.zunitGen = 10;
            Destroy(gameObject);
        }
    }

    #region PUN_METHODS
    void UNetVersion()
    {

    }


    public override bool OnSerialize(NetworkWriter writer, bool forceAll)
    {
        // Returning false means nothing is written, so no state is synced over the network.
        return false;
    }

    public override void OnDeserialize(NetworkReader reader, bool initialState)
    {

    }
    #endregion
}
