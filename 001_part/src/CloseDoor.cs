/*
 * Keeps the door's hinge spring on while a Zombie- or Player-tagged body touches it: stiffness
 * 1000 for zombies, 5 for the player, so it pushes back hard only on zombies.
 */
using UnityEngine;

public class CloseDoor : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    void OnCollisionStay(Collision other)
    {
        if (other.gameObject.CompareTag("Zombie"))
        {
            HingeJoint hinge = GetComponent<HingeJoint>();
            // JointSpring is a struct, so the edited copy must be assigned back.
            JointSpring spring = hinge.spring;
            spring.spring = 1000;
            spring.damper = 1;
            hinge.spring = spring;
            hinge.useSpring = true;
        }

        if (other.gameObject.CompareTag("Player"))
        {
            HingeJoint hinge = GetComponent<HingeJoint>();
            JointSpring spring = hinge.spring;
            spring.spring = 5;
            spring.damper = 1;
            hinge.spring = spring;
            hinge.useSpring = true;
        }
    }
}
