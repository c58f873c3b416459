/*
 * Drives one title-menu entry. A TextMesh shows either a label or the current setting value. The
 * renderer swaps between the lit and notlit materials depending on whether TitleMenu.option
 * matches the entry's index. Each instance switches on one role flag, and the title flag picks
 * label or value. Update rewrites the text and material every frame, so changes to SaveOptions,
 * Game.language or the menu selection appear at once. A Game.language below 2 gives English text
 * and any higher value gives Spanish.
 */
using UnityEngine;

public class Options : MonoBehaviour {

	TextMesh text;

	/// <summary>
	/// Chooses what an entry shows: true for the label such as "Music:", false for the setting's
	/// current value.
	/// </summary>
	public bool option;
	public bool title;

	public bool music;
	public bool sfx;
	public bool shake;
	public bool blur;
	public bool blood;
	public bool credit;
	public bool quit;
	public bool language;
	public bool horde;

	/// <summary>
	/// Both materials are applied every frame by whichever role block runs. If several role flags
	/// are set, the last block in Update wins.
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
			// Entry indices in TitleMenu.option are music 0, sfx 1, shake 2, blur 3, blood 4,
			// language 5, horde 6, credits 7 and quit 8.
			if (TitleMenu.option == 0){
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
				// The 0 to 9 volume is drawn as a ten-character bar with the marker at that
				// position. For example, 3 gives "---|------". A value that is not a whole number
				// from 0 to 9 matches no branch, so the previous text stays.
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
			if (TitleMenu.option == 1){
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
			if (TitleMenu.option == 2){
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
				// On/off settings show ON/OFF in English and SI/NO in Spanish.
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
			if (TitleMenu.option == 3){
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
			if (TitleMenu.option == 4){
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
		if (language) {
			if (TitleMenu.option == 5){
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
				// Game.language values 0 and 1 both show "English".
				if (Game.language < 2) {
					text.text = "English";
				} else {
					text.text = "Espanol";
				}
			}
		}
		if (horde) {
			if (TitleMenu.option == 6){
				if (Game.language > 1) {
				}
				rend.material = lit;
			} else {
				rend.material = notlit;
			}

			// The horde entry shows empty text in Spanish for both its label and its value.
			if(title){
				if (Game.language < 2) {
					text.text = "Herd/Horde:";
				} else {
					text.text = "";
				}
			}else {
				if (Game.language < 2) {
					// HerdHorde.horde is a static flag: true shows "Horde" and false shows "Herd".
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
		if (credit) {
			if (TitleMenu.option == 7){
				rend.material = lit;
			} else {
				rend.material = notlit;
			}

			if (Game.language < 2) {
				text.text = "Credits";
			} else {
				text.text = "Creditos";
			}
		}
		if (quit) {
			if (TitleMenu.option == 8){
				rend.material = lit;
			} else {
				rend.material = notlit;
			}

			if (Game.language < 2) {
				text.text = "QUIT GAME";
			} else {
				text.text = "SALIR DE JUEGO";
			}
		}
	}
}
