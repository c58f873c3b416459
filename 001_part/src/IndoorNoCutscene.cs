/*
 * When inside is set, Start writes the same finished-tutorial state that Cutscene uses to skip its
 * intro.
 */
using UnityEngine;

public class IndoorNoCutscene : MonoBehaviour 
{
	public bool inside = false;

	void Start ()
	{
		if (inside) 
		{
			Cutscene.started = true;
			TutorialQuest.started = true;
			TutorialQuest.objective = 50;
			TutorialQuest.finished = true;
		}
	}

	void Update ()
	{
		
	}
}
