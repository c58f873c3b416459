/*
 * Destroys its object after a delay. ReadCSV may replace wait with a per-kind time from a CSVTable
 * on the same object, and Delete then waits that long. Separately, Update destroys the object as
 * soon as it has no children left.
 */
using System.Globalization;
using UnityEngine;
using System.Collections;

public class TimedDelete : MonoBehaviour
{
    public float wait;
    public bool home;
    public bool fence;
    public bool tower;
    public bool trap;
    public bool empty;

    void Start()
    {
        ReadCSV();

        // With empty set, no timer runs, and only the childless rule can remove the object.
        if (!empty)
        {
            StartCoroutine("Delete");
        }
    }

    void Update()
    {
        // Destruction happens as soon as the last child is gone, even before the timer ends.
        if (transform.childCount == 0)
        {
            Destroy(gameObject);
        }
    }

    void ReadCSV()
    {
        CSVTable t = transform.GetComponent<CSVTable>();
        float result;

        // Without a table, the inspector value of wait is used. When several flags are set, the
        // later check wins, so trap overrides tower, fence and home. float.Parse throws on text it
        // cannot read.
        if (t)
        {
            if (home)
            {
                result = float.Parse(t.Find_id("Home_Destroy_Time").value, CultureInfo.InvariantCulture);
                wait = result;
            }

            if (fence)
            {
                result = float.Parse(t.Find_id("Fence_Destroy_Time").value, CultureInfo.InvariantCulture);
                wait = result;
            }

            if (tower)
            {
                result = float.Parse(t.Find_id("Tower_Destroy_Time").value, CultureInfo.InvariantCulture);
                wait = result;
            }

            if (trap)
            {
                result = float.Parse(t.Find_id("Trap_Destroy_Time").value, CultureInfo.InvariantCulture);
                wait = result;
            }
        }
    }

    IEnumerator Delete()
    {
        yield return new WaitForSeconds(wait);
        Destroy(gameObject);
    }
}
