/*
 * Keeps one music object alive across scene loads; each frame it reads the active scene's build
 * index to remove itself on 0, play the theme on 1 and fade out on 2.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Audio : MonoBehaviour {
    private static Audio instance = null;
    private AudioSource sound;
    public AudioClip theme;
    public AudioClip bg;

    void Awake()
    {
        sound = GetComponent<AudioSource>();
        if (!sound.enabled) sound.enabled = true;

        // The first instance is kept and later copies destroy themselves.
        if (instance != null && instance != this)
        {
            Destroy(this.gameObject);
            return;
        }
            instance = this;
            DontDestroyOnLoad(this.gameObject);
    }

	// Update is called once per frame
	void Update () {
        if (SceneManager.GetActiveScene().buildIndex == 0)
        {
            instance = null;
            sound.Stop();
            Destroy(this.gameObject);
        }
        if (!sound.enabled) sound.enabled = true;
        // The clip check keeps the theme from restarting every frame.
        if (SceneManager.GetActiveScene().buildIndex == 1 && sound.clip != theme)
        {
            sound.clip = theme;
            sound.Play();
        }
        if (SceneManager.GetActiveScene().buildIndex == 2)
        {
            // Volume drops by 0.25 per second, so full volume fades out in four seconds.
            if (sound.volume > 0) sound.volume -= .25f * Time.deltaTime;
        }
	}

    public static Audio Instance
    {
        get
        {
            return instance;
        }
    }
}
