/*
 * Plays this object's AudioSource at a volume read from a CSVTable, then destroys the object once
 * playback stops, unless dontDel is set.
 */
using UnityEngine;

public class PlaySound : MonoBehaviour
{

    AudioSource aud;
    /// <summary>
    /// Static, so the value is shared by all instances. Objects without a CSVTable use the last
    /// value read, or 0.
    /// </summary>
    public static float volume = 0;

    public bool dontDel;
    // Use this for initialization
    void Start()
    {
        aud = GetComponent<AudioSource>();
        aud.Play();
		ReadCSV ();
		aud.volume = volume;
    }

	void ReadCSV()
	{
		CSVTable csv = transform.GetComponent<CSVTable> ();
		if (csv) 
		{
			// Invariant culture makes "0.5" parse the same under every system locale.
			volume = float.Parse(csv.Find_id ("Sound_Volume").value, System.Globalization.CultureInfo.InvariantCulture);
		}
	}

    // Update is called once per frame
    void Update()
    {
        if (!aud.isPlaying && dontDel == false)
        {
            Destroy(gameObject);
        }
    }
}
