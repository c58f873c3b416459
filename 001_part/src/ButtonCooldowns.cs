/*
 * Drives a cooldown bar by scaling the object's local y. When the matching WatcherSystem placed
 * flag is seen, the scale snaps to full height and then shrinks to zero height over that unit's
 * cool time. SetDestination records the current scale as the lerp start and resets t. FixedUpdate
 * then advances t, so snapping first and calling SetDestination second is what makes the lerp run
 * from full to empty.
 */
using UnityEngine;

public class ButtonCooldowns : MonoBehaviour {

    public bool zombie;
    public bool screech;
    public bool abom;
    public bool speedster;

    bool zomCooled;
    bool screeCooled;
    bool abomCooled;
    bool speedCooled;

    float fillSpeed;

    Vector3 startScale;
    Vector3 fullScale;
    Vector3 targetScale;
    float speed;

    float t;
    Vector3 startPosition;
    Vector3 target;
    float timeToReachTarget;

	// Use this for initialization
	void Start () {

        startPosition = transform.localScale;
        
        startScale = new Vector3(transform.localScale.x, 0, transform.localScale.z);
        fullScale = transform.localScale;
        
        // The bar starts at zero height with the lerp aimed at zero height, so it stays empty
        // until a placement occurs.
        startPosition = target = transform.localScale;
        transform.localScale = startScale;
        SetDestination(startScale, WatcherSystem.zombCoolTime);
        
    }

    void FixedUpdate()
    {
        // zombie button
        if (zombie && WatcherSystem.zomPlaced && !zomCooled)
        {
            transform.localScale = fullScale;
            SetDestination(startScale, WatcherSystem.zombCoolTime);
            zomCooled = true;
        }

        // screecher button
        if (screech && WatcherSystem.screePlaced && !screeCooled)
        {
            transform.localScale = fullScale;
            SetDestination(startScale, WatcherSystem.screCoolTime);
            screeCooled = true;
        }
        
        // abom button
        if (abom && WatcherSystem.abomPlaced && !abomCooled)
        {
            transform.localScale = fullScale;
            SetDestination(startScale, WatcherSystem.abomCoolTime);
            abomCooled = true;
        }

        // speedster button
        if (speedster && WatcherSystem.speedPlaced && !speedCooled)
        {
            transform.localScale = fullScale;
            SetDestination(startScale, WatcherSystem.speedCoolTime);
            speedCooled = true;
        }

        // The cooled flags clear only once the bar has emptied. While the bar is still shrinking,
        // a placed flag that stays true does not restart it.
        if (transform.localScale.y <= 0)
        {

            zomCooled = false;
            screeCooled = false;
            abomCooled = false;
            speedCooled = false;
        }

        // lerp thing        
        t += Time.deltaTime / timeToReachTarget;
        // Example: with a cool time of 2 seconds, t reaches 0.5 after 1 second, giving half
        // height. Vector3.Lerp clamps t above 1, so the scale then holds at the target.
        transform.localScale = Vector3.Lerp(startPosition, target, t);
    }
	
    // instead of moving there immediately it moves there over time from the start given
    void SetDestination(Vector3 destination, float time)
    {
        t = 0;   // reset lerp counter
        startPosition = transform.localScale;
        timeToReachTarget = time;
        target = destination;
    }
}
