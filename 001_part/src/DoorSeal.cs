/*
 * Shows a seal's particle emission and enables its collider only while the static open flag,
 * shared with SealRoom, is true and Map/CameraTarget is within targetDistance. In build index 2,
 * open is recomputed every frame and the distance limit is 100; in other scenes it is 11.
 */
using UnityEngine;

public class DoorSeal : MonoBehaviour {

	public static bool open;
	private ParticleSystem fx;
	private Collider col;
	public bool openTest;

    private GameObject target;
    private float dist;
    private float targetDistance = 11;
	// Use this for initialization
	void Start () {
        
        target = GameObject.Find("Map/CameraTarget");
        // Pins the seal to y 0, so distance is measured from ground level.
        transform.position = new Vector3(transform.position.x, 0, transform.position.z);

        fx = GetComponent<ParticleSystem> ();
		col = GetComponent<Collider> ();


	}

	void OnDisable () {
		if (open) {
			open = false;
		}
	}
	// Update is called once per frame
	void Update () {

        if (UnityEngine.SceneManagement.SceneManager.GetActiveScene().buildIndex == 2)
        {

            // open turns false only when time exceeds 20 and driver is 0 or less; for example,
            // time 25 with driver 1 keeps it open.
            if (HerdSystem.time > 20 && Car.driver <= 0)
            {
                open = false;
            }
            else
            {
                open = true;
            }

            targetDistance = 100;
        }
        else
        {
            targetDistance = 11;
        }


        dist = Vector3.Distance(transform.position, target.transform.position);

		if (openTest) {
			// Inspector toggle: flips open once, then clears itself.
			open = !open;

			openTest = false;
		}

		//OPEN
		if (open && dist < targetDistance) {
                var emission = fx.emission;
                emission.enabled = true;
			col.enabled = true;
		}

		//CLOSED
		else {
                var emission1 = fx.emission;
                emission1.enabled = false;
			col.enabled = false;
		}

		if (MapChooser.player1Dead && MapChooser.player2Dead && MapChooser.player3Dead && MapChooser.player4Dead) {
			
			open = false;
		}

	}
}
