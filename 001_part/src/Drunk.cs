/*
 * Each physics step moves the linked player through Players.Move with these speeds, then writes
 * the result of Remap on the Death component's health into DrunkHUD.lowhealth.
 */
using UnityEngine;


public class Drunk : MonoBehaviour
{
    public Players PlayerFunctions;
    public float speed;
    public int player;
    public float rotateSpeed;
    public Death deathScript;

  
    // Use this for initialization
    void Start()
    {
    }

    void FixedUpdate()
    {
        if (PlayerFunctions != null)
        {
            PlayerFunctions.Move(player, speed, rotateSpeed);
        }
        DrunkHUD.lowhealth = deathScript.health.Remap(4f, 0f, 0f, 0.5f);
    }

}
