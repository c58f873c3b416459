/*
 * Each frame writes home resource plus the resource of the player that bs selects to this
 * TextMesh, or home resource alone when bs is unassigned.
 */
using UnityEngine;

public class ResourceCount : MonoBehaviour {
	TextMesh title;  
	public BuildSystem bs;

	void Start () {
		title = GetComponent<TextMesh>();
		title.text = Home.resource.ToString(); 
	}
	
	void Update () {
		// At level 1 the two caps together allow up to 250 + 99 = 349.
		if (bs) {
			if (bs.player == 1) {
				title.text = (Home.resource + PlayerResources.player1resource).ToString ();
			}
			if (bs.player == 2) {
				title.text = (Home.resource + PlayerResources.player2resource).ToString ();
			}
			if (bs.player == 3) {
				title.text = (Home.resource + PlayerResources.player3resource).ToString ();
			} 
			if (bs.player == 4) {
				title.text = (Home.resource + PlayerResources.player4resource).ToString ();
			} 
		}else {
			title.text = (Home.resource).ToString();
		}
	}
}
