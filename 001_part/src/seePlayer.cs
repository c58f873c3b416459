/*
 * Acts as a sight trigger for a Zombie parent. It treats the Player and PlayerBody tags alike, and
 * the most recent collider to enter replaces the target.
 */
using UnityEngine;

public class seePlayer : MonoBehaviour
{
    private GameObject target;

    void OnTriggerEnter(Collider player)
    {
        if (player.CompareTag("Player") || player.CompareTag("PlayerBody"))
        {
            target = player.gameObject;
            SendMessageUpwards("setTarget", target);
            Zombie controller = transform.parent.GetComponent<Zombie>();
            controller.seesPlayer = true;
        }
    }

    void OnTriggerExit(Collider player)
    {
        if (player.gameObject == target)
        {
            if (player.CompareTag("Player") || player.CompareTag("PlayerBody"))
            {
                // Only the current target leaving sends stopFollow and clears seesPlayer. An
                // earlier collider leaving is ignored.
                SendMessageUpwards("stopFollow");
                Zombie controller = transform.parent.GetComponent<Zombie>();
                controller.seesPlayer = false;
            }
        }
    }
}
