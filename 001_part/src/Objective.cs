/*
 * Resets the static task counter when the scene starts and loads a camp name from an attached
 * CSVTable. The CSV row it reads depends on Game.language. Each frame it shows that name on the
 * title text on map 0, and a fixed demo label on any other map.
 */
using UnityEngine;

public class Objective : MonoBehaviour {

	public TextMesh title;

	/// <summary>
	/// Static, so other scripts read it directly. CarParts and ClearTheWay remove themselves while
	/// it is 0, and SafeZoneOBJ removes itself while it is not 0.
	/// </summary>
	public static int task;
	string campName;

	// Use this for initialization
	void Start () {
		task = 0;
		ReadCSV ();
	}
	/// <summary>
	/// campName stays null if there is no CSVTable or if Game.language is not 0, 1 or 2.
	/// </summary>
	void ReadCSV(){
		CSVTable theCSV = transform.GetComponent<CSVTable> ();
				if (theCSV) {
						if (Game.language == 0) {
								campName = theCSV.Find_id ("Dev_Name").value;
						} else if (Game.language == 1) {
								campName = theCSV.Find_id ("Camp_Name_EN").value;
						} else if (Game.language == 2) {
								campName = theCSV.Find_id ("Camp_Name_SP").value;
						}
				}
	}
	// Update is called once per frame
	void Update () {
		if (MapManager.currentMap == 0) {
			title.text = campName;
		} else {
			title.text = "EXPLORATION\nDEMO";
		}
	}
}
