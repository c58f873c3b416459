/*
 * A component whose Start and Update bodies are empty, so it adds no per-frame behaviour.
 */
using UnityEngine;

public class SpinSpawn : MonoBehaviour
{
    void Start()
    {

    }

    void Update()
    {

    }
}
