/*
 * Runs the same fading logo splash as Parsons but leaves shared state alone. The logo fades in,
 * then a button from any player or the LightIt timer starts the fade-out, and the scene numbered
 * by level loads once alpha reaches 0.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using System.Collections;
using Rewired;

public class Soldera : MonoBehaviour 
{
	public Image flame;
	private float alphaFade;
	private bool faded, lit;
	private AudioSource aud;
	private Image logo;
	private float fadeSpeed = 0.5f;
	public int level = 1;

	void Awake ()
	{
		alphaFade = 0;
		faded = false;
		lit = false;

		aud = GetComponent<AudioSource> ();

		logo = GetComponent<Image> ();

		StartCoroutine ("LightIt");
	}

	void Update () 
	{
		if (!faded) 
		{
			FadeIn ();
			if (alphaFade >= 1f)
			{
				faded = true;
			}
		}
		else
		{
			// Input counts only after the fade-in is complete, and a button from any player sets
			// lit.
			for(int i = 0; i < ReInput.players.playerCount; i++)
			{
				Player input = ReInput.players.Players[i];

				if(input.GetButton("Triangle") || input.GetButton("Start") 
					|| input.GetButton("Circle") || input.GetButton("X") || 
					input.GetButton("Square"))
				{
					lit = true;
				}
			}
		}

		if (lit) 
		{
			FadeOut ();
			if (alphaFade <= 0f)
			{
				SceneManager.LoadScene (level);
			}
		}

		logo.color = new Color (1, 1, 1, alphaFade);
	}

	void FadeIn ()
	{
		if (alphaFade < 1f)
		{
			alphaFade += fadeSpeed * Time.deltaTime;
		}
	}
	void FadeOut ()
	{
		if (alphaFade > 0f) 
		{
			alphaFade -= fadeSpeed * Time.deltaTime;
		}
	}

	/// <summary>
	/// Plays the sound at 0.5 seconds and hides the separate flame image 0.545 seconds later, about
	/// 1.05 seconds in. It then sets lit 5 seconds after that, about 6.05 seconds after Awake.
	/// </summary>
	IEnumerator LightIt()
	{
		yield return new WaitForSeconds (0.5f);

		aud.Play ();

		yield return new WaitForSeconds (0.545f);

		flame.enabled = false;

		yield return new WaitForSeconds (5);

		lit = true;
	}
}
