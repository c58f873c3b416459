/*
 * Lets a Zombie parent spot other Zombie-tagged objects. The one entering becomes its target and
 * sets seesPlayer, which that same object leaving clears.
 */
using UnityEngine;

public class seeZombie : MonoBehaviour
{
    private GameObject target;

    void OnTriggerEnter(Collider player)
    {
        if (player.CompareTag("Zombie"))
        {
            target = player.gameObject;
            SendMessageUpwards("setTarget", target);
            // The seesPlayer flag is reused here for a zombie target.
            Zombie controller = transform.parent.GetComponent<Zombie>();
            controller.seesPlayer = true;
        }
    }

    void OnTriggerExit(Collider player)
    {
        if (player.gameObject == target && player.CompareTag("Zombie"))
        {
            Zombie controller = transform.parent.GetComponent<Zombie>();
            controller.seesPlayer = false;
        }
    }
}
