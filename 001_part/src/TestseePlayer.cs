/*
 * Acts as a sight trigger for a TestZombie parent. It locks onto the first Player-tagged collider,
 * hands it over through setTarget, and releases it when that same player leaves.
 */
using UnityEngine;

public class TestseePlayer : MonoBehaviour
{
    private GameObject target;

    void OnTriggerEnter(Collider player)
    {
        if (player.CompareTag("Player") && target == null)
        {
            target = player.gameObject;
            // The message goes out before followPlayer is set, because setTarget ignores new
            // targets while followPlayer is true.
            SendMessageUpwards("setTarget", target);
            TestZombie controller = transform.parent.GetComponent<TestZombie>();
            controller.seesPlayer = true;
            controller.followPlayer = true;
        }
    }

    void OnTriggerExit(Collider player)
    {
        if (player.gameObject == target && player.CompareTag("Player"))
        {
            TestZombie controller = transform.parent.GetComponent<TestZombie>();
            controller.seesPlayer = false;
            controller.followPlayer = false;
            target = null;
        }
    }
}
