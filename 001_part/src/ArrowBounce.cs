/*
 * Moves this object back and forth along one local axis every frame. Mathf.PingPong makes one
 * coordinate rise and fall between a base value and the base plus a small span, and the other two
 * axes keep their current values.
 */
using UnityEngine;

public class ArrowBounce : MonoBehaviour {

    public bool left;
    public bool up;
    public bool forward;
    public float offset = 8;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {

        // Only the first true flag counts. Left swings x between -7 and -6, up swings y between
        // offset and offset + 0.5, forward swings z between offset and offset + 1, and the default
        // swings x between 6.5 and 7.5.
        if (left)
            transform.localPosition = new Vector3(-7 + Mathf.PingPong(Time.time * 3, 1), this.transform.localPosition.y, this.transform.localPosition.z);
        else if (up)
            transform.localPosition = new Vector3(this.transform.localPosition.x, offset + Mathf.PingPong(Time.time * 3, .5f), this.transform.localPosition.z);
        else if (forward)
            transform.localPosition = new Vector3(this.transform.localPosition.x, this.transform.localPosition.y, offset + Mathf.PingPong(Time.time * 3, 1));
        else
            transform.localPosition = new Vector3(6.5f + Mathf.PingPong(Time.time * 3, 1), this.transform.localPosition.y, this.transform.localPosition.z);
    }
}
