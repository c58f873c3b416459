/*
 * On its first collision, spawns a sound at this object's position and a particle at the first
 * contact point, then sets CameraShake's static duration and amount to a strength chosen from the
 * object's tag in Start.
 */
using UnityEngine;

public class hitSound : MonoBehaviour
{

    public GameObject sound, particle;
    private bool placed = false;
    /// <summary>
    /// Objects with other tags keep 0.05.
    /// </summary>
    float shake = 0.05f;

    // Use this for initialization
    void Start()
    {
        if (this.gameObject.tag == "Attack_Low")
            shake = 0.03f;

        if (this.gameObject.tag == "Attack_Medium")
            shake = 0.05f;

        if (this.gameObject.tag == "Attack_High")
            shake = 0.1f;

        if (this.gameObject.tag == "Attack_Max")
            shake = 0.2f;
    }

    // Update is called once per frame
    void Update()
    {

    }


    void OnCollisionEnter(Collision other)
    {
        // placed limits the effects to the first collision.
        if (!placed)
        {
            Instantiate(sound, transform.position, Quaternion.identity);
            Instantiate(particle, other.contacts[0].point, Quaternion.identity);
            placed = true;
            CameraShake.shakeDuration = shake;
            CameraShake.shakeAmount = shake;
        }
    }
}
