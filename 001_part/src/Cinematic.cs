/*
 * Plays a timed opening cinematic by switching set pieces on and off and moving cam and target
 * from shot to shot, then sets the SceneTransition's targetScene to 2. Start finds that component
 * under one of two camera paths and launches the Cutscene coroutine. Update runs alongside it and
 * lets any of the first four players skip by holding a face or Start button. The coroutine's
 * ending and the skip both write the same targetScene through the shared st reference.
 */
using UnityEngine;
using System.Collections;
using Rewired;

public class Cinematic : MonoBehaviour
{
	/// <summary>
	/// Cached SceneTransition component; Update looks it up again under the HUD camera path
	/// whenever it reads as null, for example after its object is destroyed.
	/// </summary>
	SceneTransition st;
	public GameObject cam;
	public GameObject target;
	public GameObject monolith, space, earth, town, city, land, highway, landcity, people, deadPeople, apocalypse, hospital, church, cave, ball, car, stationary;
	/// <summary>
	/// Found in Start and reused by the coroutine to toggle the transition object itself, while st
	/// holds its component.
	/// </summary>
	GameObject stobj;
	/// <summary>
	/// Hold counter that rises at twice real time and is capped at 10; it drives both the skip
	/// prompt and the progress bar.
	/// </summary>
	float timer;
	public GameObject skip;
	public GameObject progress;

	void Start ()
	{
		// Tries the top-level camera path first and falls back to the HUD camera child;
		// GameObject.Find returns only active objects.
		stobj = GameObject.Find("/Cameras/SceneTransition");
		if (!stobj)
		{
			stobj = GameObject.Find("/Cameras/HUD CAM/SceneTransition");
		}

		st = stobj.GetComponent<SceneTransition>();

		StartCoroutine ("Cutscene");
	}

	void Update ()
	{
		if (!st)
		{
			st = GameObject.Find("/Cameras/HUD CAM/SceneTransition").GetComponent<SceneTransition>();
		}

		// Players 0 to 3 are indexed directly, so this needs at least four Rewired
		// players or indexing throws.
		Player input = ReInput.players.Players[0];
		Player input1 = ReInput.players.Players[1];
		Player input2 = ReInput.players.Players[2];
		Player input3 = ReInput.players.Players[3];

		if(input.GetButton("Triangle") || input.GetButton("Start") 
			|| input.GetButton("Circle") || input.GetButton("X") || 
			input.GetButton("Square") || input1.GetButton("Triangle") || 
			input1.GetButton("Start") || input1.GetButton("Circle") || 
			input1.GetButton("X") || input1.GetButton("Square") || 
			input2.GetButton("Triangle") || input2.GetButton("Start") 
			|| input2.GetButton("Circle") || input2.GetButton("X") || 
			input2.GetButton("Square") || input3.GetButton("Triangle") || 
			input3.GetButton("Start") || input3.GetButton("Circle") || 
			input3.GetButton("X") || input3.GetButton("Square"))
		{
			// Rises 2 per second while any listed button is held, so a continuous 5-second hold
			// reaches 10; releasing every button resets it to 0 at once.
			timer += (2 * Time.deltaTime);
		}
		else
		{
			timer = 0;
		}

		// Past 10 the counter is pinned at 10, the target scene is set and the prompt hidden;
		// pinning keeps the progress bar from growing past full width.
		if(timer > 10)
		{
			timer = 10;
			if(st.targetScene == 2)
			{
				st.targetScene = 2;
			}
			else
			{
				st.targetScene = 2;
			}
			if(skip.activeSelf)
			{
				skip.SetActive(false);
			}		
		}

		// The prompt shows only during a partial hold and only while targetScene is not yet 2, so
		// it also stays hidden after the coroutine has finished.
		if(timer > 0 && timer < 10 && st.targetScene != 2)
		{
			if(!skip.activeSelf)
			{
				skip.SetActive(true);
			}
		}
		else
		{
			if(skip.activeSelf)
			{
				skip.SetActive(false);
			}	
		}
			
		// Only the x scale follows the counter: holding for 2.5 seconds gives timer 5 and a
		// half-width bar.
		progress.transform.localScale = new Vector3(timer/10, progress.transform.localScale.y, progress.transform.localScale.z);
	}

	/// <summary>
	/// Each yield sets a shot's length; summing the waits after the first, the final line runs
	/// about 67 seconds after Start.
	/// </summary>
	IEnumerator Cutscene()
	{


		yield return new WaitForSeconds(0);

		cam.transform.localEulerAngles = new Vector3 (cam.transform.localEulerAngles.x, -45, cam.transform.localEulerAngles.z);
		// First shot: cam at yaw -45 and target at the town position, held for 10 seconds.
		target.transform.position = new Vector3 (-78f, 5, -100f);

		yield return new WaitForSeconds(10);

		town.SetActive (false);

		monolith.SetActive (true);
		monolith.transform.position = new Vector3 (0f, -137, 10f);
		monolith.transform.eulerAngles = new Vector3 (0f, 136, 35f);

		space.SetActive (true);
		earth.SetActive (false);

		cam.transform.position = new Vector3 (0, -100, 0);
		target.transform.position = new Vector3 (0, -100, 0);

		yield return new WaitForSeconds(5);

		city.SetActive (true);

		monolith.SetActive (false);
		space.SetActive (false);
		earth.SetActive (false);

		cam.transform.position = new Vector3 (267f, 5, -20f);
		target.transform.position = new Vector3 (267f, 5, 0f);

		yield return new WaitForSeconds(3);

		target.transform.position = new Vector3 (267f, 5, -126f);

		yield return new WaitForSeconds(11);

		city.SetActive (false);

		monolith.SetActive (true);
		monolith.transform.position = new Vector3 (0f, -137, 10f);
		monolith.transform.eulerAngles = new Vector3 (0f, 136, 35f);

		space.SetActive (true);
		earth.SetActive (true);

		cam.transform.position = new Vector3 (0, -100, 0);
		target.transform.position = new Vector3 (0, -100, 0);

		yield return new WaitForSeconds(5);

		monolith.SetActive (false);
		highway.SetActive (true);
		space.SetActive (false);

		cam.transform.position = new Vector3 (201f, 5, -95f);
		cam.transform.localEulerAngles = new Vector3 (cam.transform.localEulerAngles.x, 45, cam.transform.localEulerAngles.z);
		target.transform.position = new Vector3 (220f, 5, -95f);

		yield return new WaitForSeconds(3);

		highway.SetActive (false);
		monolith.SetActive (false);
		space.SetActive (false);
		landcity.SetActive (true);
		people.SetActive (true);

		target.transform.position = new Vector3 (266f, 5, 0f);
		cam.transform.position = new Vector3 (265, 10, 20f);
		cam.transform.localEulerAngles = new Vector3 (cam.transform.localEulerAngles.x, 0, cam.transform.localEulerAngles.z);

		yield return new WaitForSeconds(3);

		// The transition object is off for the land, hospital, church and cave shots and comes
		// back on with the apocalypse shot.
		stobj.SetActive(false);
		land.SetActive (true);

		yield return new WaitForSeconds(0.5f);

		// Half a second into the land shot the ball is hidden and the living crowd is swapped for
		// the dead one.
		ball.SetActive (false);
		people.SetActive (false);
		deadPeople.SetActive (true);

		yield return new WaitForSeconds(2.5f);

		target.transform.position = new Vector3 (266f, 0, -20f);
		cam.transform.position = new Vector3 (265, 0, 0f);
		cam.transform.localEulerAngles = new Vector3 (cam.transform.localEulerAngles.x, 0, cam.transform.localEulerAngles.z);

		deadPeople.SetActive (false);
		landcity.SetActive (false);
		land.SetActive (false);
		church.SetActive (false);
		hospital.SetActive (true);

		cam.transform.position = new Vector3 (264, 5, 150f);
		target.transform.position = new Vector3 (264, 5, 130f);

		yield return new WaitForSeconds(3);

		hospital.SetActive (false);
		church.SetActive (true);

		cam.transform.position = new Vector3 (-183f, 5, 57.5f);
		target.transform.position = new Vector3 (-183f, 5, 37.5f);

		yield return new WaitForSeconds(3);

		church.SetActive (false);
		hospital.SetActive (false);
		cave.SetActive (true);

		cam.transform.position = new Vector3 (4f, 5, 77f);
		target.transform.position = new Vector3 (4f, 5, 57f);

		yield return new WaitForSeconds(3);

		cave.SetActive (false);
		stobj.SetActive(true);
		apocalypse.SetActive (true);

		cam.transform.position = new Vector3 (317f, 5, -110f);
		target.transform.position = new Vector3 (317f, 5, -100f);

		yield return new WaitForSeconds(5);

		// Swaps the stationary prop for the car and moves target for the last 10-second shot.
		car.SetActive (true);
		stationary.SetActive (false);
		target.transform.position = new Vector3 (100f, 5, -120f);

		yield return new WaitForSeconds(10);

		// This is the same value the skip path writes, so finishing and skipping end the same way.
		st.targetScene = 2;
	}
}
