/*
 * Reparents this tree under the Trees holder on start, then shows its renderer only within 50
 * units of Map/CameraTarget. Start runs that check once after the cutscene has begun, and every
 * frame repeats it while the current map differs from the target map.
 */
using UnityEngine;

public class SaveTrees : MonoBehaviour {
    private GameObject hide;
    private GameObject cam;
    private float diff;
    private Renderer rend;

    // Use this for initialization
    void Start () {
        rend = GetComponent<Renderer>();
        cam = GameObject.Find("Map/CameraTarget");
        if (hide == null)
        {
            hide = GameObject.Find("WorldConstant/Hide/Trees");
            this.transform.parent = hide.transform;
        }
        diff = Vector3.Distance(cam.transform.position, this.transform.position);
        
        if (rend != null && Cutscene.started)
        {
            if (diff>50)
            {
                // Enabled is written only when it differs from the wanted state.
                if (rend.enabled == true)
                    rend.enabled = false;
            }
            else
            {
                if (rend.enabled == false)
                    rend.enabled = true;
            }
            
        }
        HideTree();
	}

    private void HideTree()
    {
        if (rend!=null && MapManager.currentMap!=MapManager.targetMap && Cutscene.started)
        {
            diff = Vector3.Distance(cam.transform.position, this.transform.position);
            // At exactly 50 units the renderer stays on, since only a greater distance hides it.
            if (diff > 50)
            {
                if (rend.enabled == true)
                    rend.enabled = false;
            }
            else
            {
                if (rend.enabled == false)
                    rend.enabled = true;
            }
        }
    }



	// Update is called once per frame
	void Update () {
        HideTree();
    }
}
