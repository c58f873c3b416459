using UnityEngine;

public class Letterboxes : MonoBehaviour {

	float size = 2.0f;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Bars shrink to half height while a character talks, except at objective 26.
		if(TutorialQuest.talking && TutorialQuest.objective != 26){
			size = 1.0f;
		}else{
			size = 2.0f;
		}
		Vector3 newPosition = new Vector3(transform.localScale.x, size, transform.localScale.z);
		// Eases toward the target height at a rate of 2 per second rather than snapping.
		transform.localScale = Vector3.Lerp(transform.localScale, newPosition, 2.0f * Time.deltaTime);
	}
}
