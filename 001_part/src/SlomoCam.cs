/*
 * Moves the object forward along z at speed units per second, frame-rate independent, without
 * limit.
 */
using UnityEngine;

public class SlomoCam : MonoBehaviour
{

    private Vector3 move;
    private int step;
    public float speed = 1f;

    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        move = (transform.position);
        move.z += speed * Time.deltaTime;
        transform.position = move;

    }
}
