/*
 * Turns the snake to a random heading around the vertical axis at start.
 */
using UnityEngine;

public class Snake : MonoBehaviour
{
    void Start()
    {
        transform.eulerAngles = new Vector3(transform.eulerAngles.x, Random.Range(0, 360), transform.eulerAngles.z);
    }
}
