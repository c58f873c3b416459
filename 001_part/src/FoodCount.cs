/*
 * Each frame writes a food total to this object's TextMesh: shared home food plus the raw food of
 * the player that bs selects, or home food alone when bs is unassigned.
 */
using UnityEngine;

public class FoodCount : MonoBehaviour {
	TextMesh title;  
	public BuildSystem bs;

	void Start () {
		title = GetComponent<TextMesh>();
	}

	void Update () {
		// With bs set but player outside 1 to 4, the text is left unchanged.
		if (bs) {
			if (bs.player == 1) {
				title.text = (Home.food + PlayerResources.player1rawfood).ToString ();
			}
			if (bs.player == 2) {
				title.text = (Home.food + PlayerResources.player2rawfood).ToString ();
			}
			if (bs.player == 3) {
				title.text = (Home.food + PlayerResources.player3rawfood).ToString ();
			} 
			if (bs.player == 4) {
				title.text = (Home.food + PlayerResources.player4rawfood).ToString ();
			} 
		}else {
			title.text = (Home.food).ToString();
		}
	}
}
