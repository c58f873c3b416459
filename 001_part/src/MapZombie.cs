/*
 * Spawns zombie[3] at the origin when MapManager.currentMap is 3, or zombie[4] when it is 4. The
 * static zombiePlaced then blocks later spawns in every instance.
 */
using UnityEngine;

public class MapZombie : MonoBehaviour
{

    public GameObject[] zombie;
    public static bool zombiePlaced;
    
    void Start()
    {

    }

    void Update()
    {
        if(MapManager.currentMap == 3 && !zombiePlaced)
        {
            Instantiate(zombie[3], Vector3.zero, Quaternion.identity);
            zombiePlaced = true;
        }
        if (MapManager.currentMap == 4 && !zombiePlaced)
        {
            Instantiate(zombie[4], Vector3.zero, Quaternion.identity);
            zombiePlaced = true;
        }
    }
}
