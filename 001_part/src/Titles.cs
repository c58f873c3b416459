/*
 * Fades a black overlay and the start image out once the game has started. The Start button can
 * also set the start flag here.
 */
using UnityEngine;
using UnityEngine.UI;

public class Titles : MonoBehaviour {

	Image image;
	float alpha;
	public Text title;
	public Image start;

	// Use this for initialization
	void Start () {
		image = GetComponent<Image> ();
		image.enabled = true;
		alpha = image.color.a;
	}
	
	// Update is called once per frame
	void Update () {
		if (Input.GetButtonDown ("Start")) {
			TheHerd.started = true;
		}
		if (TheHerd.started) {
			// At 0.5 per second, an alpha of 1 reaches 0 after two seconds. Alpha is never
			// clamped, so it keeps decreasing below 0.
			alpha -= .5f * Time.deltaTime;
		}
		image.color = new Color (0f, 0f, 0f, alpha);
		start.color = new Color (1f, 1f, 1f, alpha);
	}
}
