/*
 * The pause-menu counterpart of the title options. Each instance takes one role flag and, every
 * frame, writes a label or the current setting value to its TextMesh. It picks the lit or notlit
 * material by comparing PauseScreen.option with the entry's index. It also has a difficulty entry,
 * and the horde entry can move the pause selection. A Game.language below 2 gives English text and
 * any higher value gives Spanish.
 */
using UnityEngine;

public class PauseOptions : MonoBehaviour {

	TextMesh text;
	
	public bool option;
	/// <summary>
	/// When true, the entry shows the setting's label. When false, it shows the value read from
	/// SaveOptions or Game.
	/// </summary>
	public bool title;	
	public bool music;
	public bool sfx;
	public bool shake;
	public bool blur;
	public bool blood;
	public bool language;
	public bool quit;
	public bool horde;
	public bool difficulty;

	/// <summary>
	/// Whichever role block runs last in Update sets the final material and text, so each instance
	/// should have one role flag set.
	/// </summary>
	public Material lit;
	public Material notlit;
	Renderer rend;
	
	// Use this for initialization
	void Start () {
		text = GetComponent<TextMesh> ();
		rend = GetComponent<Renderer> ();
	}
	
	// Update is called once per frame
	void Update () {
		if (option) {
			if (Game.language < 2) {
				text.text = "OPTIONS";
			} else {
				text.text = "OPCIONES";
			}
		}
		if (music) {
			// Indices in PauseScreen.option are music 0, sfx 1, shake 2, blur 3, blood 4,
			// difficulty 5, language 6 and horde 7.
			if (PauseScreen.option == 0){
				rend.material = lit;
			} else {
				rend.material = notlit;
			}
			
			if(title){
				if (Game.language < 2) {
					text.text = "Music:";
				} else {
					text.text = "Musica:";
				}
			}else {
				// The 0 to 9 volume becomes a ten-character bar with the marker at that index. For
				// example, 5 gives "-----|----". A value outside 0 to 9 keeps the old text.
				if (SaveOptions.music == 0f) {
					text.text = "|---------";
				}
				if (SaveOptions.music == 1f) {
					text.text = "-|--------";
				}
				if (SaveOptions.music == 2f) {
					text.text = "--|-------";
				}
				if (SaveOptions.music == 3f) {
					text.text = "---|------";
				}
				if (SaveOptions.music == 4f) {
					text.text = "----|-----";
				}
				if (SaveOptions.music == 5f) {
					text.text = "-----|----";
				}
				if (SaveOptions.music == 6f) {
					text.text = "------|---";
				}
				if (SaveOptions.music == 7f) {
					text.text = "-------|--";
				}
				if (SaveOptions.music == 8f) {
					text.text = "--------|-";
				}
				if (SaveOptions.music == 9f) {
					text.text = "---------|";
				}
			}
		}
		if (sfx) {
			if (PauseScreen.option == 1){
				rend.material = lit;
			} else {
				rend.material = notlit;
			}
			
			if(title){
				if (Game.language < 2) {
					text.text = "SFX:";
				} else {
					text.text = "Efectos:";
				}
			}else {
				if (SaveOptions.sfx == 0f) {
					text.text = "|---------";
				}
				if (SaveOptions.sfx == 1f) {
					text.text = "-|--------";
				}
				if (SaveOptions.sfx == 2f) {
					text.text = "--|-------";
				}
				if (SaveOptions.sfx == 3f) {
					text.text = "---|------";
				}
				if (SaveOptions.sfx == 4f) {
					text.text = "----|-----";
				}
				if (SaveOptions.sfx == 5f) {
					text.text = "-----|----";
				}
				if (SaveOptions.sfx == 6f) {
					text.text = "------|---";
				}
				if (SaveOptions.sfx == 7f) {
					text.text = "-------|--";
				}
				if (SaveOptions.sfx == 8f) {
					text.text = "--------|-";
				}
				if (SaveOptions.sfx == 9f) {
					text.text = "---------|";
				}
			}
		}
		if (shake) {
			if (PauseScreen.option == 2){
				rend.material = lit;
			} else {
				rend.material = notlit;
			}
			
			if(title){
				if (Game.language < 2) {
					text.text = "Camera Shake:";
				} else {
					text.text = "Temblor de Camera:";
				}
			}else {
				if (SaveOptions.shake) {
					if (Game.language < 2) {
						text.text = "ON";
					} else {
						text.text = "SI";
					}
				} else {
					if (Game.language < 2) {
						text.text = "OFF";
					} else {
						text.text = "NO";
					}
				}
			}
		}
		if (blur) {
			if (PauseScreen.option == 3){
				rend.material = lit;
			} else {
				rend.material = notlit;
			}
			
			if(title){
				if (Game.language < 2) {
					text.text = "Camera Blur:";
				} else {
					text.text = "Desenfoque:";
				}
			}else {
				if (SaveOptions.blur) {
					if (Game.language < 2) {
						text.text = "ON";
					} else {
						text.text = "SI";
					}
				} else {
					if (Game.language < 2) {
						text.text = "OFF";
					} else {
						text.text = "NO";
					}
				}
			}
		}
		if (blood) {
			if (PauseScreen.option == 4){
				rend.material = lit;
			} else {
				rend.material = notlit;
			}
			
			if(title){
				if (Game.language < 2) {
					text.text = "Blood:";
				} else {
					text.text = "Sangre:";
				}
			}else {
				if (SaveOptions.blood) {
					if (Game.language < 2) {
						text.text = "ON";
					} else {
						text.text = "SI";
					}
				} else {
					if (Game.language < 2) {
						text.text = "OFF";
					} else {
						text.text = "NO";
					}
				}
			}
		}
		if (difficulty) {
			if (PauseScreen.option == 5){
				rend.material = lit;
			} else {
				rend.material = notlit;
			}
			
			if(title){
				if (Game.language < 2) {
					text.text = "Difficulty:";
				} else {
					text.text = "Dificultad:";
				}
			}else {
				// Difficulty 0 to 5 maps to Easy, Normal, Hard, Hardcore, Survival and Onslaught,
				// each with a Spanish equivalent. Any other value leaves the text unchanged.
				if (SaveOptions.difficulty == 0) {
					if (Game.language < 2) {
						text.text = "Easy";
					} else {
						text.text = "Facil";
					}
				} 
				if (SaveOptions.difficulty == 1) {
					if (Game.language < 2) {
						text.text = "Normal";
					} else {
						// The Spanish text for Normal is the same word as the English one.
						text.text = "Normal";
					}
				} 
				if (SaveOptions.difficulty == 2) {
					if (Game.language < 2) {
						text.text = "Hard";
					} else {
						text.text = "Dificil";
					}
				} 
				if (SaveOptions.difficulty == 3) {
					if (Game.language < 2) {
						text.text = "Hardcore";
					} else {
						text.text = "Bien Duro";
					}
				} 
				if (SaveOptions.difficulty == 4) {
					if (Game.language < 2) {
						text.text = "Survival";
					} else {
						text.text = "Supervivencia";
					}
				} 
				if (SaveOptions.difficulty == 5) {
					if (Game.language < 2) {
						text.text = "Onslaught";
					} else {
						text.text = "Embate";
					}
				} 
			}
		}
		if (language) {
			if (PauseScreen.option == 6){
				rend.material = lit;
			} else {
				rend.material = notlit;
			}
			
			if(title){
				if (Game.language < 2) {
					text.text = "language:";
				} else {
					text.text = "Idioma:";
				}
			}else {
				if (Game.language < 2) {
					text.text = "English";
				} else {
					text.text = "Espanol";
				}
			}
		}
		if (horde) {
			if (PauseScreen.option == 7){
				// In Spanish the horde entry has no text. If the selection lands on it, the
				// selection is reset to 0 (music), so the cursor jumps back to the top of the
				// menu.
				if (Game.language > 1) {
					PauseScreen.option = 0;
				}
				rend.material = lit;
			} else {
				rend.material = notlit;
			}
			
			if(title){
				if (Game.language < 2) {
					text.text = "Herd/Horde:";
				} else {
					// Both the label and the value are blank in Spanish, matching the reset above.
					text.text = "";
				}
			}else {
				if (Game.language < 2) {
					if (HerdHorde.horde) {
						text.text = "Horde";
					} else {
						text.text = "Herd";
					}
				} else {
					text.text = "";
				}
			}
		}
		if (quit) {
			if (PauseScreen.option == 6){
				rend.material = lit;
			} else {
				rend.material = notlit;
			}
			
			if(Game.language<2){
				text.text = "QUIT GAME";
			}else{
				text.text = "SALIR DE JUEGO";
			}
		}
	}
}
