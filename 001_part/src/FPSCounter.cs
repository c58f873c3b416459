/*
 * Shows a smoothed frame rate on a TextMesh, turning its material red below 25 fps.
 */
using UnityEngine;

public class FPSCounter : MonoBehaviour 
{

	TextMesh text;
	float deltaTime = 0f;
	public Material white;
	public Material red;
	Renderer rend;
	public static float fps = 0f;
	
	// Use this for initialization
	void Start () 
	{
		text = GetComponent<TextMesh>();
		rend = GetComponent<Renderer>();
	}
	
	// Update is called once per frame
	void Update ()
	{
		if(PauseScreen.paused == false)
		{
			// Moves the average 10% toward this frame's time, so a sudden spike shifts the reading
			// gradually.
			deltaTime += (Time.deltaTime - deltaTime) * 0.1f;
			float msec = deltaTime * 1000.0f;
			fps = 1.0f / deltaTime;
			string temp = string.Format("[{1:0.} fps]", msec, fps);
			if(fps < 25f)
			rend.material = red;
			else
			rend.material = white;
			text.text = temp;
		}
	}
	
}
