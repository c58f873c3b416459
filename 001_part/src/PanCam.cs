/*
 * Loops the object between two short pans along z, jumping to the other pan's start when one ends;
 * step picks the pan.
 */
using UnityEngine;

public class PanCam : MonoBehaviour
{
private Vector3 move;
private int step;
public float speed = 1f;

	// Use this for initialization
	void Start () {
        transform.position = new Vector3(315f, -50.5f, 31f);
	}
	
	// Update is called once per frame
	void Update () {
        move = (transform.position);
        if (step == 0)
        {
            move.z -= speed * Time.deltaTime;
            // At speed 1 this pan lasts about 11 seconds, as z falls from 31 past 20.
            if (move.z < 20)
            {
                step = 1;
                move = new Vector3(207, -50, -150);
            }
        }
        if (step == 1)
        {
            move.z += speed * Time.deltaTime;
            if (move.z > -140)
            {
                step = 0;
                move = new Vector3(315f, -50f, 31f);
            }
        }
        transform.position = move;
    }
}
