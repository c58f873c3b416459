using UnityEngine;

public class TextSortingLayer : MonoBehaviour {

	public int order =5;

	// Use this for initialization
	void Start () {
		// The object's name must match an existing sorting layer name.
		GetComponent<Renderer> ().sortingLayerName = transform.name;
		GetComponent<Renderer> ().sortingOrder = order;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
