using UnityEngine;

public class UnitCount : MonoBehaviour {

	TextMesh text;
	Renderer render;

	// Use this for initialization
	void Start () {
		render = GetComponent<Renderer> ();
		text = GetComponent<TextMesh>();
		render.enabled = false;

	}

	/// <summary>
	/// Hides the count each time the object is enabled.
	/// </summary>
	void OnEnable(){
		render.enabled = false;
	}

	void Update () {

		// The count is hidden only when zunits is exactly 50.
		if (WatcherSystem.zunits == 50)
			render.enabled = false;
		else
			render.enabled = true;

		text.text = WatcherSystem.zunits.ToString ();
	
	}
}
