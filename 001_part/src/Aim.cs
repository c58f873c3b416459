/*
 * Draws a laser with a LineRenderer from this object along its backward axis (-forward) to the
 * first collider hit. It moves the lit light to the hit point and colours both by the hit's tag:
 * red for zombies, green for players, the aim material and white otherwise. Start does the same
 * work once, so the first frame already shows the laser.
 */
using UnityEngine;

public class Aim : MonoBehaviour
{
    LineRenderer line;
    public Material aim;
    public Material red;
    public Material green;
    public Transform lit;

    void Start()
    {
        // Every frame's line and colour changes go through this LineRenderer on the same object.
        line = GetComponent<LineRenderer>();
        line.material = aim;

        Vector3[] pos = new Vector3[2];
        pos[0] = transform.position;

        RaycastHit hit;
        if (Physics.Raycast(transform.position, -transform.forward, out hit))
        {
            pos[1] = hit.point;
            lit.position = hit.point;

            if (hit.transform.tag == "Zombie")
            {
                line.material = red;
                lit.GetComponent<Light>().color = new Color(1f, 0.5f, 0.5f);
            }

            else if (hit.transform.tag == "Player")
            {
                line.material = green;
                lit.GetComponent<Light>().color = new Color(0.5f, 1f, 0.5f);
            }

            else
            {
                line.material = aim;
                lit.GetComponent<Light>().color = new Color(1f, 1f, 1f);
            }
        }

        line.SetPositions(pos);
    }

    void Update()
    {
        Vector3[] pos = new Vector3[2];
        pos[0] = transform.position;

        RaycastHit hit;
        // On a miss, pos[1] equals pos[0], so no beam is drawn, and the light and material reset.
        if (Physics.Raycast(transform.position, -transform.forward, out hit))
        {
            pos[1] = hit.point;
            lit.position = hit.point;

            if (hit.transform.tag == "Zombie")
            {
                line.material = red;
                lit.GetComponent<Light>().color = new Color(1f, 0.5f, 0.5f);
            }

            else if (hit.transform.tag == "Player")
            {
                line.material = green;
                lit.GetComponent<Light>().color = new Color(0.5f, 1f, 0.5f);
            }

            else
            {
                line.material = aim;
                lit.GetComponent<Light>().color = new Color(1f, 1f, 1f);
            }
        }
        else
        {
            pos[1] = pos[0];
            lit.position = pos[0];
            line.material = aim;
            lit.GetComponent<Light>().color = new Color(1f, 1f, 1f);
        }

        // Both points are rewritten every frame, so the beam follows the object's movement and
        // rotation.
        line.SetPositions(pos);


    }
}
