/*
 * Sets up a scene's opening around a tutorial. On a new tutorial game it hides the HUD, herd, gas
 * and play area, then restores the survivor, bounds and mountain man one yield later. Otherwise it
 * marks the tutorial complete. Update then keeps the HUD, bounds, herd, gas and a guide arrow in
 * step with the shared static quest and car state.
 */
using UnityEngine;
using System.Collections;

public class Cutscene : MonoBehaviour 
{
	public static bool started = false;
	public GameObject cutscenesurvivor, bounds, bigbounds, mountainman, hud, herd, gas, arrow;
	public bool tutorial;

	void Start () 
	{
		if (tutorial && Game.newGame && SaveOptions.difficulty != 5)
		{
			if (!started) 
			{
				cutscenesurvivor.transform.name = "Player1";
				herd.transform.localPosition = new Vector3 (0, -0.02302897f, 0.8459999f);
				herd.SetActive (false);
				gas.SetActive (false);
				hud.SetActive (false);
				cutscenesurvivor.SetActive (false);
				bounds.SetActive (false);
				mountainman.SetActive (false);
				StartCoroutine ("Cinematic");
			}
		} 
		else
		{
			started = true;
			TutorialQuest.started = true;
			TutorialQuest.objective = 50;
			TutorialQuest.finished = true;
			hud.SetActive (true);
			if(!herd.activeSelf)
			{
				herd.SetActive (true);
				gas.SetActive (true);
			}
		}
	}

	void Update () 
	{
		// Difficulty 5 forces the completed tutorial state on every frame.
		if(SaveOptions.difficulty == 5)
		{
			started = true;
			TutorialQuest.started = true;
			TutorialQuest.objective = 50;
			TutorialQuest.finished = true;
			hud.SetActive (true);
		}

		if(Car.gas > 0)
		{
			if (arrow) 
			{
				if (!arrow.activeSelf) 
				{
					arrow.SetActive (true);
				}
			}
			if (Car.driver > 0 && Car.gas > 0 && Car.driver > 0) 
			{
				Destroy (arrow);
			}
		}

		if (!tutorial) 
		{
			started = true;
			TutorialQuest.started = true;
			TutorialQuest.objective = 50;
			TutorialQuest.finished = true;
			if(!herd.activeSelf)
			{
				herd.SetActive (true);
			}
		}

		if (started) 
		{
			if(!hud.activeSelf)
			{
				hud.SetActive (true);
				Destroy (cutscenesurvivor);
			}

			// Below objective 28 the larger bounds are used; afterwards the small bounds return
			// only when at most one player is active.
			if (TutorialQuest.objective < 28) 
			{
				if (!bigbounds.activeSelf) 
				{
					bounds.SetActive (false);
					bigbounds.SetActive (true);
				}
			} 
			else 
			{
				if (bigbounds.activeSelf) 
				{
					if (PlayerManager.playersactive > 1) 
					{
						bounds.SetActive (false);
					} 
					else 
					{
						bounds.SetActive (true);
					}
					bigbounds.SetActive (false);
				}
			}
		}

		// && binds before ||, so the herd shows when objective is above 26 with HerdSystem.time
		// under 100, or whenever the tutorial is finished.
		if (TutorialQuest.objective > 26 && HerdSystem.time < 100 || TutorialQuest.finished) 
		{
			if(!herd.activeSelf)
			{
				herd.SetActive (true);
			}
		}

		if(Car.gas > 0)
		{
			if (!gas.activeSelf) 
			{
				gas.SetActive (true);
			}
		}
	}

	IEnumerator Cinematic()
	{
        yield return new WaitForSeconds(0);
		cutscenesurvivor.SetActive (true);
		bounds.SetActive (true);
		mountainman.SetActive (true);
	}
}
