using UnityEngine;

public class MapObjectives : MonoBehaviour {

	public GameObject target;
	private SpriteRenderer sprite;

	// Use this for initialization
	void Start () {
		if(!target){
			// Each icon is named after its gas can under WorldConstant/Hide/Gas.
			target = GameObject.Find ("WorldConstant/Hide/Gas/" + transform.name);
		}
		sprite = GetComponent<SpriteRenderer> ();
	}
	
	// Update is called once per frame
	void Update () {
		// The icon hides while the target is missing and it keeps searching, so a destroyed can
		// hides its icon.
		if(!target){
			sprite.enabled = false;
			target = GameObject.Find ("WorldConstant/Hide/Gas/" + transform.name);
		}else{
			sprite.enabled = true;
		}
	}
}
