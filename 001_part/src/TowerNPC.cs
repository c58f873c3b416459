/*
 * Drives a survivor mounted on a tower. A sphere trigger picks up the first zombie that enters,
 * Update turns the body and a joint toward it, and a repeating Shoot call fires while a target is
 * held. The trigger radius follows the tower's BuildHealth item value. While idle, the trigger is
 * toggled now and then so zombies already inside get reported again. When the tower reference
 * turns null, the survivor clears its static BuildHealth flag, optionally leaves a body and
 * destroys itself.
 */
using UnityEngine;
using System.Collections;

public class TowerNPC : MonoBehaviour {
	public float cooldown;
	private SphereCollider detectTrigger;
	public float detectDistance;
    [DontSaveMember]
	public GameObject target;
    [DontSaveMember]
	public GameObject bullet;
    [DontSaveMember]
	public GameObject sound;
    [DontSaveMember]
	public GameObject flash;
    [DontSaveMember]
	public GameObject gun;
    [DontSaveMember]
	public GameObject body;
	public GameObject tower;
    [DontSaveMember]
    public SurvivorAnim anim;
    bool idle;
    public int character;
    public Transform joint;
    /// <summary>
    /// Angle written to the joint's local z in LateUpdate; startRot keeps the rest value captured
    /// on start or enable.
    /// </summary>
    float jointRot;
    float startRot;
    /// <summary>
    /// True while a Refresh coroutine is pending, so Update starts at most one at a time.
    /// </summary>
    bool refresh;

    Quaternion smoothRotate;
    Quaternion newRot;

    /// <summary>
    /// When true, no body is left behind when the tower is gone.
    /// </summary>
    public bool nobody;

	// Use this for initialization
	void Start () {

        smoothRotate = transform.rotation;
        startRot = jointRot;
		detectTrigger = gameObject.GetComponent<SphereCollider>();
		target = null;
		// Shoot runs at once and then every cooldown seconds, but it does nothing while target is
		// null.
		CancelInvoke("Shoot");
		InvokeRepeating("Shoot", 0, cooldown);
	}

    void OnEnable()
    {
        smoothRotate = transform.rotation;
        startRot = jointRot;
        detectTrigger = gameObject.GetComponent<SphereCollider>();
        target = null;
        CancelInvoke("Shoot");
        InvokeRepeating("Shoot", 0, cooldown);
    }
	
	// Update is called once per frame
	void Update () {

        if (tower)
        {
            // Item values 13 to 18 map to radii 15, 20, 25, 30, 37 and 43; for example, item 16
            // gives a 30 unit sphere. Any other value leaves the radius unchanged.
            if (tower.GetComponent<BuildHealth>().item == 13)
                detectTrigger.radius = 15;
            if (tower.GetComponent<BuildHealth>().item == 14)
                detectTrigger.radius = 20;
            if (tower.GetComponent<BuildHealth>().item == 15)
                detectTrigger.radius = 25;
            if (tower.GetComponent<BuildHealth>().item == 16)
                detectTrigger.radius = 30;
            if (tower.GetComponent<BuildHealth>().item == 17)
                detectTrigger.radius = 37;
            if (tower.GetComponent<BuildHealth>().item == 18)
                detectTrigger.radius = 43;

            if (target == null)
            {
                // The idle flag stops animation state 20 from being reassigned every frame.
                if (idle == false)
                {
                    anim.animState = 20;
                    idle = true;
                }
                jointRot = startRot;
                if (!refresh)
                {
                    // Refresh switches the trigger off and on, which makes Unity report colliders
                    // already inside through OnTriggerEnter, so a zombie standing in range can be
                    // picked up again.
                    StartCoroutine("Refresh");
                    refresh = true;
                }

                target = null;
            }
            else
            {
                StopCoroutine("Refresh");
                refresh = false;

                if (target.transform == null)
                {
                    target = null;
                }
		
                smoothRotate.eulerAngles = new Vector3(transform.eulerAngles.x, transform.eulerAngles.y, 0);

                Quaternion targetRot = Quaternion.LookRotation(gameObject.transform.position - target.transform.position);
                // The aim pitch plus 5 degrees goes to the joint, while the body keeps only the
                // yaw.
                jointRot = targetRot.eulerAngles.x + 5;
                targetRot.eulerAngles = new Vector3(0f, targetRot.eulerAngles.y, 0f);

                // A Slerp factor of 1 returns targetRot, so the body snaps to the aim yaw each
                // frame.
                transform.rotation = Quaternion.Slerp(smoothRotate, targetRot, 1);
                idle = false;
            }
        }
        else
        {
            // With the tower gone, clear the static BuildHealth flag matching this character
            // number, 1 to 11.
            if (character == 1)
                BuildHealth.sheriff = false;
            if (character == 2)
                BuildHealth.farmer = false;
            if (character == 3)
                BuildHealth.counselor = false;
            if (character == 4)
                BuildHealth.drunk = false;
            if (character == 5)
                BuildHealth.housewife = false;
            if (character == 6)
                BuildHealth.jock = false;
            if (character == 7)
                BuildHealth.nurse = false;
            if (character == 8)
                BuildHealth.girlscout = false;
            if (character == 9)
                BuildHealth.gravedigger = false;
            if (character == 10)
                BuildHealth.mountainman = false;
            if (character == 11)
                BuildHealth.grimkey = false;
            if (!nobody)
                Instantiate(body, transform.position, transform.rotation);
            Destroy(gameObject);
        }
	}


    void LateUpdate()
    {
        // Runs after animation is applied, so this angle overrides the animated pose of the joint.
        if (joint != null)
            joint.localEulerAngles = new Vector3(joint.localEulerAngles.x, joint.localEulerAngles.y, jointRot);
    }

    IEnumerator Refresh()
    {
        // After a one second wait the trigger is off for 0.2 seconds; clearing refresh lets Update
        // start another cycle if the survivor is still idle.
        yield return new WaitForSeconds(1);
        detectTrigger.enabled = false;
        yield return new WaitForSeconds(.2f);
        detectTrigger.enabled = true;
        refresh = false;
    }

    void OnTriggerEnter(Collider zom)
    {
        // Only the first zombie is taken; others are ignored until target turns null, which a
        // destroyed GameObject compares equal to.
        if (zom.gameObject.CompareTag("Zombie") && target == null)
        {
			target = zom.gameObject;
        }
    }

    void Shoot()
    {
        if (target != null)
        {
            anim.animState = 22;
            Instantiate(bullet, gun.transform.position, gun.transform.rotation);
            Instantiate(sound, gun.transform.position, gun.transform.rotation);
            // Only the muzzle flash is destroyed here, after one second.
            GameObject muzzle = (GameObject)Instantiate(flash, gun.transform.position, gun.transform.rotation);
            Destroy(muzzle, 1);
            anim.animState = 20;
		}
	}

}
