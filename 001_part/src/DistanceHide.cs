/*
 * Keeps the hide object active only while this object lies within max units of Map/CameraTarget,
 * checking at Start and then each frame while MapManager.currentMap differs from
 * MapManager.targetMap. With trash set, max is forced to 50 and the parent object is destroyed
 * once out of range unless a Collect is assigned.
 */
using UnityEngine;

public class DistanceHide : MonoBehaviour {
    public GameObject hide;
   	public int max;
    public GameObject target;
    public bool trash;
    public Collect col;
    float diff;

    void Start () {
        if (trash) {
            max = 50;
        }
       target = GameObject.Find("Map/CameraTarget");
     	// hide starts inactive, so it stays hidden when the camera target can't be found.
     	hide.SetActive(false);
        if (!target) return;
        diff = Vector3.Distance(target.transform.position, transform.position);
		if (diff < max) {
			if (hide.activeSelf == false) {
				hide.SetActive(true);
			}
		} else {
            // col == false uses Unity's object truth test, so it holds when no Collect is assigned
            // or it has been destroyed.
            if (trash && col == false) {
                Destroy(transform.parent.gameObject);
            }
			if (hide.activeSelf == true) {
				hide.SetActive(false);
			}
		}
    }

    void Update () {
        if (hide) {
            if (target) {
                // Distance is only rechecked while the current map differs from the target map.
                if (MapManager.currentMap != MapManager.targetMap) {
                   	diff = Vector3.Distance(target.transform.position, transform.position);
                    if (diff < max) {
                        if (hide.activeSelf == false) {
                            hide.SetActive(true);
                        }
                    } else {
                        if (trash && col == false) {
                            Destroy(transform.parent.gameObject);
                        }
                        if (hide.activeSelf == true) {
                            hide.SetActive(false);
                        }
                    }
                }
            } else {
                // Without a target, the lookup is retried every frame until the object exists.
                target = GameObject.Find("Map/CameraTarget");
            }
        }
    }
}
