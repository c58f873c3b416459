/*
 * Sets an AudioSource's volume from the saved 0 to 9 music or sfx level, divided by 10. For
 * example, a level of 7 gives 0.7.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class SoundVolume : MonoBehaviour {

	AudioSource aud;

	public bool sfx;

	bool stopped;

	// Use this for initialization
	void Awake () {
		aud = GetComponent<AudioSource> ();
		if (!sfx) {
			aud.volume = SaveOptions.music /10f;
		} else {
			aud.volume = SaveOptions.sfx /10f;
			// A zero sfx level stops and disables the source, so the Update volume changes have no
			// audible effect until something re-enables it.
			if (SaveOptions.sfx == 0){
				aud.Stop();
				aud.enabled = false;
			}
		}
	}
	
	// Update is called once per frame
	void Update () {
		// Only scenes with build index 0 or 1 follow live volume changes and pause. In other
		// scenes the volume set in Awake stays.
		if (SceneManager.GetActiveScene ().buildIndex < 2) {
			if (!sfx) {
				aud.volume = SaveOptions.music / 10f;
				if (PauseScreen.paused) {
					aud.Pause ();
					stopped = true;
				} else if (stopped) {
					aud.UnPause ();
					stopped = false;
				}
			} else {
				aud.volume = SaveOptions.sfx / 10f;
			}
		}
	}
}
