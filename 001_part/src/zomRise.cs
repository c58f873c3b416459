using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;

/// <summary>
/// Raises a zombie spawned below 0.2 in y to yPos, then removes this component.
/// </summary>
public class zomRise : MonoBehaviour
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
        // ReadCSV runs after Rise starts, but rising waits coolDown first, so the CSV speed is in
        // place before any movement.
        ReadCSV();
    }

    void ReadCSV()
    {
        var _csv = transform.GetComponent<CSVTable>();
        if (_csv)
        {
            // float.Parse throws if the Zombie_Rise_Speed value is not a number.
            riseSpeed = float.Parse(_csv.Find_id("Zombie_Rise_Speed").value, CultureInfo.InvariantCulture);
        }
    }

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
                pos.y = yPos;      //assign yPos that specified position
                // Removing this script once yPos is reached leaves the zombie free to move, since
                // movement needs y above 0.2.
                Destroy(this);
            }
            // Particles turn off past half of yPos.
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
