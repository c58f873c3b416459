using UnityEngine;

public class BoneCount : MonoBehaviour {
	TextMesh title; 
	// Use this for initialization
	void Start () {
		title = GetComponent<TextMesh>();
		// Shows the shared bone count. It is rewritten every frame, so this only covers the first
		// frame before Update runs.
		title.text = PlayerResources.bones.ToString();;	
	}
	
	// Update is called once per frame
	void Update () {
		title.text = PlayerResources.bones.ToString();;	
	}
}
