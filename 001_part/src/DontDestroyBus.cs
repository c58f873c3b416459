/*
 * Keeps one copy of this object alive across scene loads and destroys it when the active build
 * index is 1 or lower. When hide is set, hidden shows only in scene activeScene; otherwise it
 * always shows.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class DontDestroyBus : MonoBehaviour {

	//singleton instance
	public static DontDestroyBus instance = null;

	public GameObject hidden;
	public bool hide;
	public int activeScene;


	//singleton property
	public static DontDestroyBus Instance {
		get { return instance; }
	}

	void Start () {
		//to enable singleton stuff
		if (instance != null && instance != this) {
			Destroy (gameObject);
			return;
		} else {
			instance = this;
		}
		DontDestroyOnLoad (gameObject);
	}

	void Update () {
		if (SceneManager.GetActiveScene ().buildIndex <= 1) {
			Destroy (gameObject);
		}

		if (hide == true) {
			if (SceneManager.GetActiveScene ().buildIndex == activeScene) {
				if (hidden.activeSelf == false) {
					hidden.SetActive (true);
				}
			} else {
				if (hidden.activeSelf == true) {
					hidden.SetActive (false);
				}		
			}
		} else {
			if (hidden.activeSelf == false) {
				hidden.SetActive (true);
			}
		}
	}
}
