/*
 * Keeps an object trailing a target with damped motion, height units above and distance units
 * toward negative Z. It only follows while the object is within 100 units of the Map/CameraTarget
 * object, or when cutscene or cam is set. Start can reparent the object and snap it onto its
 * offset position. Update measures the distance to the camera target, then either eases toward the
 * target or snaps straight to it. If the object loses its target, it destroys itself unless home
 * or cam is set. In that case it falls back to the object named Home and keeps retrying until that
 * exists.
 */
using System;
using UnityEngine;
[Serializable]
public partial class SmoothFollow2D : MonoBehaviour
{
    public SmoothFollow2D()
    {
        speed = 0.3f;
        distance = 10;
        height = 10;
    }

    public virtual void Start()
    {
        cameraPos = GameObject.Find("Map/CameraTarget");
        thisTransform = transform;
        targetFinder = GameObject.Find("Home");
        // The grandparent has to be read before the parent is cleared below. Once the parent is
        // cleared, thisTransform.parent is null and the original hierarchy can no longer be
        // reached.
        Transform grandparent = (arrow || items) ? thisTransform.parent.parent : null;
        if (!dontdel)
        {
            thisTransform.parent = null;
        }
        if (arrow)
        {
            // Arrows and items move up to the grandparent they had before the parent was cleared.
            thisTransform.parent = grandparent;
        }
        if (items)
        {
            thisTransform.parent = grandparent;
        }
        // When startfollow is false the object starts exactly on its offset spot instead of
        // gliding there from its spawn point.
        if (!startfollow && (bool)target)
        {
            thisTransform.position = new Vector3(target.position.x, target.position.y + height, target.position.z - distance);
        }
    }

    public virtual void Update()
    {
        if (cameraPos)
        {
            // If the camera target is missing, diff keeps its last value and the lookup is retried
            // each frame.
            diff = Vector3.Distance(cameraPos.transform.position, transform.position);
        }
        else
        {
            cameraPos = GameObject.Find("Map/CameraTarget");
        }
        // An object whose diff is exactly 100 neither follows nor snaps in this frame unless
        // cutscene or cam is set.
        if (diff < 100 || cutscene || cam)
        {
            if (target == null)
            {
                if (!home && !cam)
                {
                    Destroy(gameObject);
                }
                else
                {
                    if (targetFinder != null)
                    {
                        // Home becomes the fallback target only for objects with home or cam set.
                        target = targetFinder.transform;
                    }
                    else
                    {
                        targetFinder = GameObject.Find("Home");
                    }
                }
            }
            else
            {
                // When an axis already matches exactly, SmoothDamp is skipped, and that axis's
                // velocity component keeps whatever it last held.
                if (thisTransform.position.x != target.position.x)
                {
                    var newX = Mathf.SmoothDamp(thisTransform.position.x, target.position.x, ref velocity.x, speed);
                    var positionX = thisTransform.position;
                    positionX.x = newX;
                    thisTransform.position = positionX;
                }
                if (thisTransform.position.y != target.position.y + height)
                {
                    var newY = Mathf.SmoothDamp(thisTransform.position.y, target.position.y + height, ref velocity.y, speed);
                    var positionY = thisTransform.position;
                    positionY.y = newY;
                    thisTransform.position = positionY;
                }
                if (thisTransform.position.z != target.position.z - distance)
                {
                    var newZ = Mathf.SmoothDamp(thisTransform.position.z, target.position.z - distance, ref velocity.z, speed);
                    var positionZ = thisTransform.position;
                    positionZ.z = newZ;
                    thisTransform.position = positionZ;
                }
            }
        }
        // Far from the camera, dontdel objects jump straight to the offset position instead of
        // easing. For example, a target at (0, 5, 0) with height 10 and distance 10 puts the
        // object at (0, 15, -10).
        if (diff > 100 && dontdel && (bool)target)
        {
            thisTransform.position = new Vector3(target.position.x, target.position.y + height, target.position.z - distance);
        }
    }
}
