/*
 * Gives each cloud a random size and a random spot inside the min/max X and Z box, within 3 units
 * of its placed height, then drifts it along its local right axis. Once x passes maxX, the cloud
 * wraps to minX at a new random Z.
 */
using UnityEngine;

public class Cloud : MonoBehaviour
{
    public float minX;
    public float maxX;
    public float minZ;
    public float maxZ;
    float speed;
    float y;

    void Start()
    {
        y = transform.position.y;
        // The integer overloads make width 3 to 8 and depth 3 to 5 in whole units.
        transform.localScale = new Vector3(Random.Range(3, 9), Random.Range(0.3f, 0.7f), Random.Range(3, 6));
        transform.position = new Vector3(Random.Range(minX, maxX), Random.Range(y - 3f, y + 3f), Random.Range(minZ, maxZ));
        speed = Random.Range(0.2f, 0.5f);
    }

    void Update()
    {
        if (transform.position.x > maxX)
        {
            transform.position = new Vector3(minX, transform.position.y, Random.Range(minZ, maxZ));
            // After a wrap the speed is 1 to 2, faster than the initial 0.2 to 0.5.
            speed = Random.Range(1f, 2f);
        }
        transform.position += transform.right * Time.deltaTime * speed;
    }
}
