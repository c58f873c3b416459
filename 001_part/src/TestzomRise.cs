using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Lifts a zombie spawned below 0.2 in y up to yPos after coolDown seconds.
/// </summary>
public class TestzomRise : MonoBehaviour
{
    public float yPos;   //the y position that we will rise to
    public float riseSpeed; //the speed we will rise
    public float coolDown; //amount of time delay between spawns
    Vector3 pos;         //store the position in here
    bool spawn;          //spawn control   
    public GameObject particles;

    void Start()
    {
        if (transform.position.y < 0.2f)
        {
            StartCoroutine("Rise");
        }
    }

    /// <summary>
    /// Rise is per physics tick, so climbing from 0 to 1 at riseSpeed 0.02 takes 50 ticks.
    /// </summary>
    void FixedUpdate()
    {
        pos = transform.position;   //capture positiomn of game object
        if (spawn)                  //if we can spawn 
        {
            if (pos.y < yPos)       //if the y position is less than the y positopn of the ground
            {
                pos.y += riseSpeed;  //increment the y position by the riseSpeed; (See the inspector)
            }
            else if (pos.y >= yPos) //if you detect we have passed the incremented yPos make sure it stops at the specified position
            {
                // Clamps an overshoot back to yPos. This script stays active after arriving, so
                // the clamp repeats every tick.
                pos.y = yPos;      //assign yPos that specified position
            }
            // With yPos 1, the particles turn off once y passes 0.5; with yPos at or below zero
            // they turn off as soon as y is above that.
            if (pos.y > yPos / 2)  //if I am passed half way to the destination of my spawn position lets turn off the particles 
            {
                if (particles != null)
                {
                    particles.SetActive(false);
                }
            }
        }
        transform.position = pos;  //send our new postion to our game object and update the transform's position parameters
    }


    IEnumerator Rise()
    {
        if (particles != null)
        {
            particles.SetActive(true);  //Activate our Particle Effect
        }
        yield return new WaitForSeconds(coolDown); //Yield for this time delay
        spawn = true;     //begin the spawning
    }
}
