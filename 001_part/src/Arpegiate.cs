/*
 * Each new instance plays the next clip in sequence, wrapping to the first.
 */
using UnityEngine;

public class Arpegiate : MonoBehaviour {
    public static int note = 0;
    public AudioClip[] sound;
    private AudioSource aud;

	// Use this for initialization
	void Awake () {
        // The note index is static, so all instances share and advance one position.
        if (note >= sound.Length) note = 0;
        aud = GetComponent<AudioSource>();
        aud.clip = sound[note];
        aud.Play();
        note++;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
