/*
 * Draws the melee cooldown bar. Each frame, coolDown (which Melee keeps between 0 and 1) is
 * remapped to a width of up to 1.5 and capped there. A full bar turns opaque white; otherwise it
 * shows translucent red.
 */
using UnityEngine;

public class MeleeHUD : MonoBehaviour {
    public GameObject coolBar;
    public float coolDown;
    private float scale;
	void Start ()
    {
	
	}
	
	// Update is called once per frame
	void Update () 
    {
        scale = ExtensionMethods.Remap(coolDown, 0f, 1f, 0f, 1.5f);
        if(scale >= 1.5f)
        {
            scale = 1.5f;
            coolBar.GetComponent<Renderer>().material.color = new Color(1.0f, 1.0f, 1.0f, 1.0f);
        }
        else
            coolBar.GetComponent<Renderer>().material.color = new Color(1.0f, 0f, 0f, 0.25f);
        coolBar.transform.localScale = new Vector3(scale, coolBar.transform.localScale.y, coolBar.transform.localScale.z);
	}
}
