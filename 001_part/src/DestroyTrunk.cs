/*
 * Takes health off the trunk on tagged collisions and, at zero or below, destroys its parent and
 * spawns the effect and sound prefabs where it stood.
 */
using UnityEngine;

public class DestroyTrunk : MonoBehaviour
{

    public GameObject vfx;
    public GameObject sfx;
    public float health;
    float attackLow  = 0.5f;
    float attackHigh = 1f;
    float attackMax  = 2f;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    void healthDown(float amount)
    {
        health -= amount;
    }

    // Update is called once per frame
    void Update()
    {
        if (health <= 0) 
        {
            // Destroying the parent also removes this component, ending the checks.
            Destroy(transform.parent.gameObject);
            Instantiate(vfx,transform.position,transform.rotation);
            Instantiate(sfx,transform.position,transform.rotation);
        }
    }

    /// <summary>
    /// Max and High take 2, Medium and Low take 1, Fire 0.5; health 3 hits 0 after Max then Low.
    /// </summary>
    void OnCollisionEnter(Collision hit)
    {
        if (hit.gameObject.CompareTag("Attack_Max"))
        {
            healthDown(attackMax);
        }
        else if (hit.gameObject.CompareTag("Attack_High"))
        {
            healthDown(attackMax);
        }
        else if (hit.gameObject.CompareTag("Attack_Medium"))
        {
            healthDown(attackHigh);
        }
        else if (hit.gameObject.CompareTag("Attack_Low"))
        {
            healthDown(attackHigh);
        }

        if (hit.gameObject.CompareTag("Fire"))
        {
            healthDown(attackLow);
        }
    }
}
