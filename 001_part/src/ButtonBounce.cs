/*
 * Pulses the object's uniform scale between min and max. It reverses direction on the first frame
 * after size reaches or passes a bound.
 */
using UnityEngine;

public class ButtonBounce : MonoBehaviour {

    bool bounce;
    public float size = 1;
    public float speed = 3;
    public float max = 1.5f;
    public float min = 1;
    public bool paused = true;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {

        if (!bounce)
        {
            if (size < max)
            {
                // When paused is true the step is speed per second. When it is false, the full
                // speed is added every frame, so with speed 3 size jumps from 1 to 4, past max,
                // and then back to 1.
                if (paused)
                    size += speed * Time.deltaTime;
                else
                    size += speed;
            }
            else
                bounce = !bounce;
        }
        else
        {
            if (size > min)
            {
                if (paused)
                    size -= speed * Time.deltaTime;
                else
                    size -= speed;
            }
            else
                bounce = !bounce;
        }

        transform.localScale = new Vector3(size, size, size);
    }
}
