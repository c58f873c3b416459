/*
 * Drives the loading screen between scenes. Whenever the active scene's build index differs from
 * targetScene, it moves the load and overlay transitions, sets the reset flags of the zombie
 * types, saves to the selected slot when leaving scene 2, then starts an async load. Once the
 * target scene is active, it moves the transitions back and zeroes the progress bar. In rogue mode
 * it first waits for MapManager.started and a half-second delay. LateUpdate also saves once in
 * scene 2 when a cave, crypt or hospital shard is first collected.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using SonyPS4;
using UnityEngine.SceneManagement;
using RootMotion.Demos;
using UnityEngine.UI;
using RootMotion.FinalIK;
using UnityStandardAssets.CrossPlatformInput;
using UnityStandardAssets.ImageEffects;
using Rewired;
using Rewired.ControllerExtensions;
using UnityStandardAssets.Cameras;

public class SceneTransition : MonoBehaviour {

	public GameObject cam;
	public SaveLoadUtility slu;
	public GameObject bar;
	public GameObject eng;
	public GameObject spa;
	bool loading;
	public int targetScene = 2;
	bool started;
	bool saved;
	public Transition load;
	public Transition overlay;
	public bool rogue;
	public static bool cave;
	public static bool crypt;
	public static bool hospital;

	IEnumerator LoadALevel (int levelName) {
		// Kept in a field so Update can read its progress for the bar width.
		async = SceneManager.LoadSceneAsync(levelName);
		yield return async;
	}

	AsyncOperation async;

	void Awake() {
		// Starts equal to the current scene, so nothing loads until targetScene is set to another
		// index.
		targetScene = SceneManager.GetActiveScene().buildIndex;
	}

	public GameObject saveicon;

	IEnumerator SaveIcon() {
		saveicon.SetActive(true);
		yield return new WaitForSeconds(0.5f);
		saveicon.SetActive(false);
	}

	void Update () {
		//language checker/changer
		if(Game.language <= Game.LANGUAGE.ENGLISH) {
			if(!eng.activeSelf) {
				eng.SetActive(true);
			}
			if(spa.activeSelf) {
				spa.SetActive(false);
			}
		} else if(Game.language == Game.LANGUAGE.SPANISH) {
			if(eng.activeSelf) {
				eng.SetActive(false);
			}
			if(!spa.activeSelf) {
				spa.SetActive(true);
			}
		}

		//if its not the current scene
		if(SceneManager.GetActiveScene().buildIndex != targetScene) {

			// Moves both transitions toward 0; once the target scene is active they are driven
			// toward -3 instead.
			load.targetPos = 0;
			overlay.targetPos = 0;

			// These flags stay set from leaving until the async load passes half progress.
			DeadZombie.reset = true;
			Abomination.reset = true;
			Incubator.reset = true;
			Screecher.reset = true;
			ZombieController.reset = true;

			// Loads only once the load transition has reached about 0. It loads only once, because
			// loading stays true until the target scene is active.
			if(loading == false && load.currentPos >= -0.001f) {
				//if leaving scene 2 and not saved yet, save it immediately
				if(SceneManager.GetActiveScene().buildIndex == 2 && slu && !saved && Platform.PS4 == false) {
					StartCoroutine("SaveIcon");
					// Saves to the first selected slot among A, B and C, then records the slot;
					// saved is set even if no slot is selected.
					if(Game.saveA) {
						slu.SaveGame(slu.saveA);
						slu.SaveSlot();
					} else if(Game.saveB) {
						slu.SaveGame(slu.saveB);
						slu.SaveSlot();
					} else if(Game.saveC) {
						slu.SaveGame(slu.saveC);
						slu.SaveSlot();
					}
					saved = true;
				}
				StartCoroutine("LoadALevel", targetScene);
				loading = true;
			}

			MapChooser.loading = true;
		} else {//if the target scene is loaded
			saved = false;
			if(!rogue) {
				if(!started) {
					bar.transform.localScale = new Vector3(1f, bar.transform.localScale.y, bar.transform.localScale.z);
				}
				loading = false;

				load.targetPos = -3;
				overlay.targetPos = -3;

				// Runs after the full-width reset above, so once the transition passes -2 the bar
				// ends each frame at zero width.
				if(load.currentPos <= -2) {
					bar.transform.localScale = new Vector3(0f, bar.transform.localScale.y, bar.transform.localScale.z);
				}
			} else {
				if(!started) {
					bar.transform.localScale = new Vector3(1f, bar.transform.localScale.y, bar.transform.localScale.z);
				}
				// Generate runs once, since started is set here and never cleared in this class.
				if(MapManager.started && !started) {
					StartCoroutine("Generate");
					started = true;
				}

				if(load.currentPos <= -2) {
					bar.transform.localScale = new Vector3(0f, bar.transform.localScale.y, bar.transform.localScale.z);
				}
			}

			if(HerdSystem.gameover) {
				overlay.targetPos = -3;
			}
		}

		if(loading == true) {
			// Bar width is load progress plus 0.1; for example, progress 0.4 gives width 0.5.
			bar.transform.localScale = new Vector3(async.progress + 0.1f, bar.transform.localScale.y, bar.transform.localScale.z);
			if(async.progress > 0.5f) {
				DeadZombie.reset = false;
				Abomination.reset = false;
				Incubator.reset = false;
				Screecher.reset = false;
				ZombieController.reset = false;
			}
		}

	}

	/// <summary>
	/// Each reward saves only in scene 2, off PS4, with slu set and saved false. Its static flag
	/// then stops it saving again. Update clears saved each frame while the target scene is active,
	/// so a second reward found in the same frame saves on a later frame.
	/// </summary>
	void LateUpdate() {
		//save at these rewards

		if(SceneManager.GetActiveScene().buildIndex == 2 && Shards.cave && !cave && slu && !saved && Platform.PS4 == false) {
			StartCoroutine("SaveIcon");
			if(Game.saveA) {
				slu.SaveGame(slu.saveA);
				slu.SaveSlot();
			} else if(Game.saveB) {
				slu.SaveGame(slu.saveB);
				slu.SaveSlot();
			} else if(Game.saveC) {
				slu.SaveGame(slu.saveC);
				slu.SaveSlot();
			}
					
			saved = true;
			cave = true;
		}
		if(SceneManager.GetActiveScene().buildIndex == 2 && Shards.crypt && !crypt && slu && !saved && Platform.PS4 == false) {
			StartCoroutine("SaveIcon");
			if(Game.saveA) {
				slu.SaveGame(slu.saveA);
				slu.SaveSlot();
			} else if(Game.saveB) {
				slu.SaveGame(slu.saveB);
				slu.SaveSlot();
			} else if(Game.saveC) {
				slu.SaveGame(slu.saveC);
				slu.SaveSlot();
			}
					
			saved = true;
			crypt = true;
		}
		if(SceneManager.GetActiveScene().buildIndex == 2 && Shards.hospital && !hospital && slu && !saved && Platform.PS4 == false) {
			StartCoroutine("SaveIcon");
			if(Game.saveA) {
				slu.SaveGame(slu.saveA);
				slu.SaveSlot();
			} else if(Game.saveB) {
				slu.SaveGame(slu.saveB);
				slu.SaveSlot();
			} else if(Game.saveC) {
				slu.SaveGame(slu.saveC);
				slu.SaveSlot();
			}
					
			saved = true;
			hospital = true;
		}

	}

	/// <summary>
	/// Repeats the non-rogue exit after half a second. The bar check here runs once, so Update's
	/// own check zeroes the bar later.
	/// </summary>
	IEnumerator Generate() {//add a little delay for the user to know that they are in the world now
		yield return new WaitForSeconds(0.5f);
		loading = false;

		load.targetPos = -3;
		overlay.targetPos = -3;

		if(load.currentPos <= -2) {
			bar.transform.localScale = new Vector3(0f, bar.transform.localScale.y, bar.transform.localScale.z);
		}
	}

}
