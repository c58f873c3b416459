/*
 * On start, reparents this object under the Trash holder found at WorldConstant/Hide/Trash.
 */
using UnityEngine;

public class SaveTrash : MonoBehaviour {
    private GameObject hide;

	// Use this for initialization
	void Start () {
        if (hide == null)
        {
            hide = GameObject.Find("WorldConstant/Hide/Trash");
            this.transform.parent = hide.transform;
        }
	}
}
