using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Polls a version string once at startup and shows an update notice only when the downloaded text
/// is non-empty and differs from the local version.
/// </summary>
public class UpdateCheck : MonoBehaviour {

    TextMesh text;
    public string version = "v.1.0.4";
    public string url = "http://studio.example/game/updatecheck.html";

    // Use this for initialization
    IEnumerator Start () {

        text = GetComponent<TextMesh>();

        // Start a download of the given URL
        WWW www = new WWW(url);

        // Wait for download to complete
        yield return www;

        Renderer rend = GetComponent<Renderer>();

        // An empty response, as from a failed download, hides the notice instead of showing a
        // blank version.
        if (www.text != string.Empty)
        {
            // compare version number
            if (version != www.text)
            {
                rend.enabled = true;
                text.text = "UPDATE\n" + www.text + " Now Available\ngame.example";
            }
            else
                rend.enabled = false;
        }
        else
            rend.enabled = false;
    }
}
