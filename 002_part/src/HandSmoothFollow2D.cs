/*
 * Moves this object each frame so it eases toward a player object found under /Players. Which
 * player it looks for is picked by nextHand. It holds itself height units above and distance units
 * toward negative Z from that player. While there is no target it keeps searching, unless
 * setTarget is set, in which case it destroys itself. Setting change drops the current target so
 * the next frame searches again. Update depends on Start having cached thisTransform first.
 */
using System;
using UnityEngine;
[Serializable]
public partial class HandSmoothFollow2D : MonoBehaviour
{
    public HandSmoothFollow2D()
    {
        speed = 0.3f;
        distance = 10;
        height = 10;
    }

    public virtual void Start()
    {
        // Cached once so each frame's nine position reads and writes skip the transform property
        // lookup.
        thisTransform = transform;
    }
    
    public virtual void Update()
    {
        if (target == null)
        {
            // Destroy only takes effect at the end of the frame, so the player lookup below still
            // runs this frame.
            if (setTarget)
            {
                Destroy(gameObject);
            }
            // Values of nextHand other than 1 to 4 leave targetFinder as it was, so an earlier
            // find is reused.
            if (nextHand == 1)
            {
                targetFinder = GameObject.Find("/Players/Player1");
            }
            if (nextHand == 2)
            {
                targetFinder = GameObject.Find("/Players/Player2");
            }
            if (nextHand == 3)
            {
                targetFinder = GameObject.Find("/Players/Player3");
            }
            if (nextHand == 4)
            {
                targetFinder = GameObject.Find("/Players/Player4");
            }
            if (targetFinder != null)
            {
                target = targetFinder.transform;
            }
        }
        else
        {
            if (change)
            {
                // Clearing target sends the next Update back into the search branch, which can
                // pick a new player if nextHand has changed.
                target = null;
                change = false;
            }
            if (target != null)
            {
                // Each axis keeps its own velocity component between frames, which is how
                // SmoothDamp keeps the motion smooth; speed is the approximate time in seconds to
                // close the gap.
                var newX = Mathf.SmoothDamp(thisTransform.position.x, target.position.x, ref velocity.x, speed);
                var positionX = thisTransform.position;
                positionX.x = newX;
                thisTransform.position = positionX;
                // For a target at y 5 with height 10, this eases toward y 15.
                var newY = Mathf.SmoothDamp(thisTransform.position.y, target.position.y + height, ref velocity.y, speed);
                var positionY = thisTransform.position;
                positionY.y = newY;
                thisTransform.position = positionY;
                // For a target at z 0 with distance 10, this eases toward z -10.
                var newZ = Mathf.SmoothDamp(thisTransform.position.z, target.position.z - distance, ref velocity.z, speed);
                var positionZ = thisTransform.position;
                positionZ.z = newZ;
                thisTransform.position = positionZ;
            }
        }
    }
}
