/*
 * Shows every entrance object at start and hides them all each frame while HerdSystem.time is
 * under 15. Using reset as the latch, it shows them again once, on the first frame the time
 * reaches 15 or more.
 */
using UnityEngine;

public class ResetEntrances : MonoBehaviour
{

    public GameObject[] entrance;
    bool reset;

    void Start()
    {
        for (int i = 0; i < entrance.Length; i++)
        {
            entrance[i].SetActive(true);
        }
    }

    void Update()
    {
        if(HerdSystem.time < 15.0f)
        {
            for(int i = 0; i < entrance.Length; i++)
            {
                entrance[i].SetActive(false);
            }
            reset = true;
        }
        else if (reset)
        {
            for (int i = 0; i < entrance.Length; i++)
            {
                entrance[i].SetActive(true);
            }
            reset = false;
        }
    }
}
