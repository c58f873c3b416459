using UnityEngine;

/// <summary>
/// Chooses the English or Spanish herd-approach text; any language above 1 counts as Spanish.
/// </summary>
public class HerdApproach : MonoBehaviour {

	public GameObject En;
	public GameObject Sp;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

		if (Game.language <= 1) {
			if(!En.activeSelf) En.SetActive(true);
			if(Sp.activeSelf) Sp.SetActive(false);
		} else {
			if(En.activeSelf) En.SetActive(false);
			if(!Sp.activeSelf) Sp.SetActive(true);
		}
	
	}
}
