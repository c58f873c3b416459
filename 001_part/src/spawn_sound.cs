/*
 * Spawns one copy of the sound prefab at this object's position on start.
 */
using UnityEngine;

public class spawn_sound : MonoBehaviour
{

    public GameObject sound;

    // Use this for initialization
    void Start()
    {
        Instantiate(sound, transform.position, Quaternion.identity);
    }
}
