/*
 * Sizes the cooldown bar's x scale from coolDown, capped at 1.5, and resets its own world rotation
 * every frame so the bar stays level.
 */
using UnityEngine;

public class BowHUD : MonoBehaviour {
	public GameObject coolBar;
	
	public float coolDown;
	
	private float scale;
	
	void Start() {
		
	}

	void Update() {
		scale = ExtensionMethods.Remap(coolDown, 0, 1, 0, 1.5f);
		if(scale >= 1.5f)
			scale = 1.5f;
		coolBar.transform.localScale = new Vector3(scale, coolBar.transform.localScale.y, coolBar.transform.localScale.z);
		transform.rotation = Quaternion.identity;
    }

    
}
