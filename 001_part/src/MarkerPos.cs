/*
 * Outside build index 2, copies HerdSystem's marker position, scale, level and wave size onto this
 * object and hides Arrows; at index 2 it only shows Arrows.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class MarkerPos : MonoBehaviour {

	public GameObject Arrows;
	public TextMesh level;
	public TextMesh zom;

	void Start () {
	
	}
	
	void Update () {
		if (SceneManager.GetActiveScene().buildIndex != 2){
			transform.localPosition = new Vector3(transform.localPosition.x, HerdSystem.markerpos, transform.localPosition.z);
			transform.localScale = HerdSystem.markersize;
			level.text = HerdSystem.level.ToString();
			zom.text = HerdSystem.zomAmount.ToString();

			if (Arrows && Arrows.activeSelf){ Arrows.SetActive(false); }
		} else {
			if (Arrows && !Arrows.activeSelf){ Arrows.SetActive(true); }
		}
	}
}
