using UnityEngine;

/// <summary>
/// Toggles a sprite on and off every 0.3 seconds, starting hidden until the first toggle turns it
/// on.
/// </summary>
public class Blink : MonoBehaviour {

    SpriteRenderer sprite;
    bool on;
    float rate = 0.3f;

	// Use this for initialization
	void Start () {

        sprite = GetComponent<SpriteRenderer>();

        //Use the InvokeRepeating method to call the Blinker method repeatedly
        InvokeRepeating("Blinker", 0f, rate);
    }
	
	// Update is called once per frame
	void Update () {

        // The flag is copied to the renderer each frame, so any other script enabling the sprite
        // is overridden.
        if (on)
            sprite.enabled = true;
        else
            sprite.enabled = false;
	}

    void Blinker()
    {
        on = !on;
    }
}
