/*
 * Copies the integer animState, which Dog writes, into the Animator's "state" parameter every
 * frame, starting from 1.
 */
using UnityEngine;
using System.Collections;

public class DogAnim : MonoBehaviour
{
    public int animState;
    public float wait;

    void Start()
    {
        animState = 1;
    }

    IEnumerator Wait()
    {
        yield return new WaitForSeconds(wait);
        animState = 1;
    }

    void Update()
    {
        if (GetComponent<Animator>() != null)
        {
            GetComponent<Animator>().SetInteger("state", animState);
        }
    }
}
