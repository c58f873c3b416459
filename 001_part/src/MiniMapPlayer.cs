/*
 * Moves the marker each frame to the player's position rescaled into map space, turns it with
 * their heading, and hides the sprite while player is null.
 */
using UnityEngine;

public class MiniMapPlayer : MonoBehaviour
{

    public Transform player;

    private Vector3 mapPosition;
    private SpriteRenderer sprite;

    // Use this for initialization
    void Start()
    {
        sprite = GetComponent<SpriteRenderer>();
    }

    // Update is called once per frame
    void Update()
    {
        if (player == null)
        {
            sprite.enabled = false;
        }
        else
        {
            sprite.enabled = true;
            Map();
            transform.localPosition = mapPosition;
            transform.eulerAngles = new Vector3(-315f, 0, -(player.transform.eulerAngles.y));
        }
    }

    void Map()
    {

        // World x spans -103..398 and world z spans -296.5..88.5, onto map x ±0.672 and map y
        // ±0.5.
        mapPosition.x = player.localPosition.x.Remap(-103, 398, -0.672f, 0.672f);
        mapPosition.y = player.localPosition.z.Remap(-296.5f, 88.5f, -0.5f, 0.5f);
        mapPosition.z = 0;
    }
}
