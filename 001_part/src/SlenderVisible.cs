/*
 * Hides a figure made of five skinned mesh renderers and shows it only while a Player-tagged
 * collider is inside its trigger.
 */
using UnityEngine;

public class SlenderVisible : MonoBehaviour
{
    public GameObject bod, larm, rarm, lleg, rleg;
    private SkinnedMeshRenderer rBod, rLarm, rRarm, rLleg, rRleg;

	void Start ()
    {
        // All five part objects must be assigned and hold a SkinnedMeshRenderer before Start runs.
        rBod = bod.GetComponent<SkinnedMeshRenderer>();
        rLarm = larm.GetComponent<SkinnedMeshRenderer>();
        rRarm = rarm.GetComponent<SkinnedMeshRenderer>();
        rLleg = lleg.GetComponent<SkinnedMeshRenderer>();
        rRleg = rleg.GetComponent<SkinnedMeshRenderer>();

        // The figure stays hidden until a player enters.
        goInvisible();
    }
	
	void OnTriggerEnter (Collider player)
    {
        if (player.CompareTag("Player"))
        {
            goVisible();
        }
    }

    void OnTriggerExit (Collider player)
    {
        if (player.CompareTag("Player"))
        {
            goInvisible();
        }
    }

    void goVisible()
    {
        rBod.enabled = true;
        rLarm.enabled = true;
        rRarm.enabled = true;
        rLleg.enabled = true;
        rRleg.enabled = true;
    }

    void goInvisible()
    {
        rBod.enabled = false;
        rLarm.enabled = false;
        rRarm.enabled = false;
        rLleg.enabled = false;
        rRleg.enabled = false;
    }
}
