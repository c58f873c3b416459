/*
 * Acts as a sight trigger for an Abomination parent. Each Player entering becomes the target and
 * sets seesPlayer, and only that target leaving clears it.
 */
using UnityEngine;

public class seePlayerAbom : MonoBehaviour
{
    private GameObject target;

    void OnTriggerEnter(Collider player)
    {
        if (player.CompareTag("Player"))
        {
            target = player.gameObject;
            SendMessageUpwards("setTarget", target);
            // transform.parent must hold an Abomination component.
            Abomination controller = transform.parent.GetComponent<Abomination>();
            controller.seesPlayer = true;
        }
    }

    void OnTriggerExit(Collider player)
    {
        if (player.gameObject == target && player.CompareTag("Player"))
        {
            Abomination controller = transform.parent.GetComponent<Abomination>();
            controller.seesPlayer = false;
        }
    }
}
