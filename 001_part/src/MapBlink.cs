/*
 * Drives one minimap cell each frame: it records visits in the shared MapManager.square table and,
 * while MapManager.currentMap matches its name, blinks through a repeating invoke; otherwise it
 * shows the visited or unvisited sprite.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;

public class MapBlink : MonoBehaviour {

	private SpriteRenderer sprite;
	public Sprite active;
	public Sprite visited;
	public Sprite notvisited; 
	private bool visit = false;
	private bool on = false;
	private float rate = 0.3f;
	private bool blinking = false;
	
	private void Start() {
		sprite = GetComponent<SpriteRenderer>();
	}
	
	private void Update(){
		if (MapManager.square[transform.name] == 1) {
			if (!visit) visit = true;
		}
		if (SceneManager.GetActiveScene().buildIndex == 2){
			if (Players.p1Pad && !PauseScreen.paused) {
				if (!sprite.enabled)
					sprite.enabled = true;
				} 
			else if (TutorialQuest.objective > 32 || PauseScreen.paused ) {
				// Hidden here only once Map.started is set or while paused; otherwise visibility
				// stays as it was.
				if (Map.started || PauseScreen.paused)
					if (sprite.enabled)
						sprite.enabled = false;
				} 
			else {
				if (sprite.enabled)
					sprite.enabled = false;
				}
		}
			
		// The object's name must parse as an integer, since it serves as both the square key and
		// the map number.
		if (MapManager.currentMap != int.Parse(transform.name)) {
			on = false;
			if (blinking) {
				CancelInvoke();
				blinking = false;
				}
			}
		else {
			MapManager.square[transform.name] =1;
			if (!blinking) {
				// Blinker runs at once and then every 0.3 s, flipping on, so the cell shows active
				// for 0.3 s and then visited for 0.3 s.
				InvokeRepeating("Blinker",0,rate);
				blinking = true;
			}
			}
		if (on) {
			if (!visit) visit = true;
			sprite.sprite = active;
			}
		else if (visit) sprite.sprite = visited;
		else sprite.sprite = notvisited;
	}
	
	private void Blinker() {
		on =!on;
		}
}
