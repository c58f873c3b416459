/*
 * Turns a spawner into a tree, and sometimes a mushroom, under the same parent, then destroys the
 * spawner. When Game.newGame is false it destroys itself without spawning.
 */
using UnityEngine;

public class RandomTree : MonoBehaviour
{

    public GameObject[] tree;
    public GameObject mushroom;
    int randomChoice;
    int randomShroom;
    int lessOld;
    bool spawntree;
    bool spawnshroom;

    void Start()
    {
        if (!Game.newGame)
        {
            Destroy(gameObject);
        }
        else
        {
        lessOld = Random.Range(0, 15);
        // lessOld is 0 or 1 in 2 of 15 cases, which allows any tree; otherwise only the first two
        // are used, so tree needs at least two entries.
        if(lessOld < 2)
        {
            randomChoice = Random.Range(0, tree.Length);
        }
        else
        {
            randomChoice = Random.Range(0, 2);
        }
        randomShroom = Random.Range(0, 20);
        if (randomShroom == 0 && !spawnshroom)
        {
            // A 1 in 20 chance. Integer Random.Range(-1, 1) gives an x offset of -1 or 0, and the
            // mushroom sits 2 back in z.
            Vector3 p = new Vector3(transform.position.x + Random.Range(-1, 1), 0.15f, transform.position.z - 2);
            GameObject g2 = (GameObject)Instantiate(mushroom, p, Quaternion.identity);
            g2.name = "Mushroom";
            g2.transform.parent = transform.parent;
            spawnshroom = true;
        }
        if (!spawntree)
        {
            GameObject g = (GameObject)Instantiate(tree[randomChoice], transform.position, Quaternion.identity);
            g.name = "Tree";
            g.transform.parent = transform.parent;
            Destroy(gameObject);
            spawntree = true;
        }
        }
    }
}
