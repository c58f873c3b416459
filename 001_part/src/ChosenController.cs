/*
 * Keeps one of three objects, pc, ps4 or xbox, active and the other two inactive, chosen by the
 * name of this object or of its parent. OnEnable and Update run the same selection, so the choice
 * applies on the frame the object is enabled and is reasserted every frame after. If the deciding
 * name is not PC, PS4 or XBOX, all three objects keep their current states.
 */
using UnityEngine;

public class ChosenController : MonoBehaviour {

    public GameObject pc;
    public GameObject ps4;
    public GameObject xbox;

    /// <summary>
    /// Once true, selection goes by this object's own name instead of its parent's. Nothing sets it
    /// back to false.
    /// </summary>
    bool self;

    // Use this for initialization
    void Start()
    {

    }

    /// <summary>
    /// Running the selection here as well as in Update applies it as soon as the object becomes
    /// enabled, before its first Update.
    /// </summary>
    void OnEnable()
    {
        if (self)
        {
            if (transform.name == "PC")
            {
                if (!pc.activeSelf)
                    pc.SetActive(true);

                if (ps4.activeSelf)
                    ps4.SetActive(false);

                if (xbox.activeSelf)
                    xbox.SetActive(false);
            }

            if (transform.name == "PS4")
            {
                if (pc.activeSelf)
                    pc.SetActive(false);

                if (!ps4.activeSelf)
                    ps4.SetActive(true);

                if (xbox.activeSelf)
                    xbox.SetActive(false);
            }

            if (transform.name == "XBOX")
            {
                if (pc.activeSelf)
                    pc.SetActive(false);

                if (ps4.activeSelf)
                    ps4.SetActive(false);

                if (!xbox.activeSelf)
                    xbox.SetActive(true);
            }
        }
        else
        {
            // While self is false, the parent's name chooses, so a child placed under an object
            // named PC, PS4 or XBOX follows that parent.
            if (transform.parent.name == "PC")
            {
                if (!pc.activeSelf)
                    pc.SetActive(true);

                if (ps4.activeSelf)
                    ps4.SetActive(false);

                if (xbox.activeSelf)
                    xbox.SetActive(false);
            }

            if (transform.parent.name == "PS4")
            {
                if (pc.activeSelf)
                    pc.SetActive(false);

                if (!ps4.activeSelf)
                    ps4.SetActive(true);

                if (xbox.activeSelf)
                    xbox.SetActive(false);
            }

            if (transform.parent.name == "XBOX")
            {
                if (pc.activeSelf)
                    pc.SetActive(false);

                if (ps4.activeSelf)
                    ps4.SetActive(false);

                if (!xbox.activeSelf)
                    xbox.SetActive(true);
            }

            // If this object is itself named PC, PS4 or XBOX, self is set only after the
            // parent-based pass. From the next call onward, its own name wins. Example: an object
            // named XBOX under a parent named PC activates pc first, then switches to xbox on the
            // following Update.
            if (transform.name == "PC" || transform.name == "PS4" || transform.name == "XBOX")
                self = true;
        }
    }

    
	// Update is called once per frame
	void Update () {
                     
        // Reapplying the choice every frame undoes any other code that activates or deactivates
        // one of the three objects.
        if (self)
        {
            if (transform.name == "PC")
            {
                if (!pc.activeSelf)
                    pc.SetActive(true);

                if (ps4.activeSelf)
                    ps4.SetActive(false);

                if (xbox.activeSelf)
                    xbox.SetActive(false);
            }

            if (transform.name == "PS4")
            {
                if (pc.activeSelf)
                    pc.SetActive(false);

                if (!ps4.activeSelf)
                    ps4.SetActive(true);

                if (xbox.activeSelf)
                    xbox.SetActive(false);
            }

            if (transform.name == "XBOX")
            {
                if (pc.activeSelf)
                    pc.SetActive(false);

                if (ps4.activeSelf)
                    ps4.SetActive(false);

                if (!xbox.activeSelf)
                    xbox.SetActive(true);
            }
        }
        else
        {
            if (transform.parent.name == "PC")
            {
                if (!pc.activeSelf)
                    pc.SetActive(true);

                if (ps4.activeSelf)
                    ps4.SetActive(false);

                if (xbox.activeSelf)
                    xbox.SetActive(false);
            }

            if (transform.parent.name == "PS4")
            {
                if (pc.activeSelf)
                    pc.SetActive(false);

                if (!ps4.activeSelf)
                    ps4.SetActive(true);

                if (xbox.activeSelf)
                    xbox.SetActive(false);
            }

            if (transform.parent.name == "XBOX")
            {
                if (pc.activeSelf)
                    pc.SetActive(false);

                if (ps4.activeSelf)
                    ps4.SetActive(false);

                if (!xbox.activeSelf)
                    xbox.SetActive(true);
            }

            // Same switch as in OnEnable; whichever of the two runs first sets self.
            if (transform.name == "PC" || transform.name == "PS4" || transform.name == "XBOX")
                self = true;
        }
    }
}
