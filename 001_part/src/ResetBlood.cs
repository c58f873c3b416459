/*
 * Blood marks that destroy themselves while the shared static reset is up; each new mark clears it
 * in Start.
 */
using UnityEngine;

public class ResetBlood : MonoBehaviour
{
    public static bool reset;

	void Start ()
    {
        reset = false;
    }
	
	void Update ()
    {
        if (reset)
        {
            Destroy(gameObject);
        }
    }
}
