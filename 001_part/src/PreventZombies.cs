/*
 * A box collider that destroys objects tagged Zombie when they hit it. It is switched off in room
 * 0, in rooms 6 to 8, or while HerdSystem.time is under 15.
 */
using UnityEngine;

public class PreventZombies : MonoBehaviour
{

    BoxCollider col;

    void Start()
    {
        col = GetComponent<BoxCollider>();

    }

    void Update()
    {
        // && binds tighter than ||, so the rooms 6 to 8 test forms one term.
        if (MapManager.currentMap == 0 || MapManager.currentMap >= 6 && MapManager.currentMap <= 8 || HerdSystem.time < 15.0f)
        {
            if (col.enabled)
            {
                col.enabled = false;
            }
        }
        else if (!col.enabled)
        {
            col.enabled = true;
        }
    }

    void OnCollisionEnter(Collision other)
    {
        if(other.gameObject.tag == "Zombie")
        {
            Destroy(other.gameObject);
        }
    }
}
