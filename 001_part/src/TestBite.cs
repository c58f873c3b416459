/*
 * Sends healthDown with an amount of 1 to any Player-tagged collider entering its trigger.
 */
using UnityEngine;

public class TestBite : MonoBehaviour
{
    void OnTriggerEnter (Collider player)
    {
        if (player.CompareTag("Player"))
        {
            player.SendMessage("healthDown", 1.0f);
        }
    }
}
