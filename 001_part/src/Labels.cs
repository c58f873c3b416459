/*
 * Fills this object's TextMesh with one label in the current language. Game.language 0 and 1 both
 * give English and 2 gives Spanish; any other value leaves the text unchanged. Flags in the first
 * group look up an id in a CSVTable on the same object, built from the label name with an _EN or
 * _SP suffix. The second group uses fixed strings and needs no table. The flags are checked in
 * order, so when several are set the last match wins.
 */
using UnityEngine;
using System.Collections;

public class Labels : MonoBehaviour {

	public bool move;
	public bool upgrade;
	public bool food;
	public bool resource;
	public bool drive;
	public bool herd;
	public bool join;
	public bool gas;
	public bool eat;
	public bool character;
	public bool select;
	public bool cancel;
	public bool quit;
	public bool attack;
	public bool opt;
	public bool build;
	public bool compass;
	public bool reverse;
	public bool aim;
	public bool shoot;
	public bool delete;
	public bool saving;
	public bool place;
	public bool empty;
	public bool look;
	public bool map;
	public bool dash;
	public bool obj;
	public bool deleteSure;
	public bool quitSure;
	public bool saveconfirm;
	/// <summary>
	/// Fetched in Start and again in OnEnable before each ReadCSV, which writes to it.
	/// </summary>
	private TextMesh text;
	/// <summary>
	/// Set after Start's first read, so that OnEnable refreshes only on later re-enables.
	/// </summary>
	private bool started;
	/// <summary>
	/// Shared by every Labels instance. Setting it makes all of them re-read their text each frame
	/// until the one-second Load coroutine clears it.
	/// </summary>
	public static bool reset;
	/// <summary>
	/// Marks that ReadCSV must run in this Update; it is cleared right after the read.
	/// </summary>
	bool load;
	// Use this for initialization
	void Start () {
		text = GetComponent<TextMesh> ();
		ReadCSV ();
		started = true;
	}

	/// <summary>
	/// OnEnable runs before Start on the first enable, when started is still false. Start does that
	/// first read, and later re-enables refresh the text, for example after a language change.
	/// </summary>
	void OnEnable(){
		if(started){
			text = GetComponent<TextMesh> ();
			ReadCSV ();
		}
	}

	void ReadCSV () {
		CSVTable table = transform.GetComponent<CSVTable>();
		// Without a CSVTable only the fixed-string flags below can set the text. The text is then
		// left as authored for table-based labels.
		if (table) {
			if(move){
				if(Game.language == 0 || Game.language == 1){
					text.text = table.Find_id("Move_Label_EN").value;
				}
				if(Game.language == 2){
					text.text = table.Find_id("Move_Label_SP").value;
				}
			}
			if(upgrade){
				if(Game.language == 0 || Game.language == 1){
					text.text = table.Find_id("Upgrade_Label_EN").value;
				}
				if(Game.language == 2){
					text.text = table.Find_id("Upgrade_Label_SP").value;
				}
			}
			if(food){
				if(Game.language == 0 || Game.language == 1){
					text.text = table.Find_id("Food_Label_EN").value;
				}
				if(Game.language == 2){
					text.text = table.Find_id("Food_Label_SP").value;
				}
			}
			if(resource){
				if(Game.language == 0 || Game.language == 1){
					text.text = table.Find_id("Resource_Label_EN").value;
				}
				if(Game.language == 2){
					text.text = table.Find_id("Resource_Label_SP").value;
				}
			}
			if(drive){
				if(Game.language == 0 || Game.language == 1){
					text.text = table.Find_id("Drive_Label_EN").value;
				}
				if(Game.language == 2){
					text.text = table.Find_id("Drive_Label_SP").value;
				}
			}
			if(join){
				if(Game.language == 0 || Game.language == 1){
					text.text = table.Find_id("Join_Label_EN").value;
				}
				if(Game.language == 2){
					text.text = table.Find_id("Join_Label_SP").value;
				}
			}
			if(herd){
				if(Game.language == 0 || Game.language == 1){
					// The English herd label does not use the table. It picks Horde or Herd from
					// the static HerdHorde.horde flag.
					if(HerdHorde.horde){
						text.text = "Horde";
					}else{
						text.text = "Herd";
					}
				}
				if(Game.language == 2){
					text.text = table.Find_id("Herd_Label_SP").value;
				}
			}
			if(gas){
				if(Game.language == 0 || Game.language == 1){
					text.text = table.Find_id("Gas_Label_EN").value;
				}
				if(Game.language == 2){
					text.text = table.Find_id("Gas_Label_SP").value;
				}
			}
			if(eat){
				if(Game.language == 0 || Game.language == 1){
					text.text = table.Find_id("Eat_Label_EN").value;
				}
				if(Game.language == 2){
					text.text = table.Find_id("Eat_Label_SP").value;
				}
			}
			if(character){
				if(Game.language == 0 || Game.language == 1){
					text.text = table.Find_id("Survivor_Label_EN").value;
				}
				if(Game.language == 2){
					text.text = table.Find_id("Survivor_Label_SP").value;
				}
			}
			if(select){
				if(Game.language == 0 || Game.language == 1){
					text.text = table.Find_id("Select_Label_EN").value;
				}
				if(Game.language == 2){
					text.text = table.Find_id("Select_Label_SP").value;
				}
			}
			if(cancel){
				if(Game.language == 0 || Game.language == 1){
					text.text = table.Find_id("Cancel_Label_EN").value;
				}
				if(Game.language == 2){
					text.text = table.Find_id("Cancel_Label_SP").value;
				}
			}
			if(quit){
				if(Game.language == 0 || Game.language == 1){
					text.text = table.Find_id("Quit_Label_EN").value;
				}
				if(Game.language == 2){
					text.text = table.Find_id("Quit_Label_SP").value;
				}
			}
			if(opt){
				if(Game.language == 0 || Game.language == 1){
					text.text = table.Find_id("Opt_Label_EN").value;
				}
				if(Game.language == 2){
					text.text = table.Find_id("Opt_Label_SP").value;
				}
			}
			if(build){
				if(Game.language == 0 || Game.language == 1){
					text.text = table.Find_id("Build_Label_EN").value;
				}
				if(Game.language == 2){
					text.text = table.Find_id("Build_Label_SP").value;
				}
			}
			if(attack){
				if(Game.language == 0 || Game.language == 1){
					text.text = table.Find_id("Attack_Label_EN").value;
				}
				if(Game.language == 2){
					text.text = table.Find_id("Attack_Label_SP").value;
				}
			}
			if(compass){
				if(Game.language == 0 || Game.language == 1){
					text.text = table.Find_id("Compass_Label_EN").value;
				}
				if(Game.language == 2){
					text.text = table.Find_id("Compass_Label_SP").value;
				}
			}
			if(reverse){
				if(Game.language == 0 || Game.language == 1){
					text.text = table.Find_id("Reverse_Label_EN").value;
				}
				if(Game.language == 2){
					text.text = table.Find_id("Reverse_Label_SP").value;
				}
			}
			if(aim){
				if(Game.language == 0 || Game.language == 1){
					text.text = table.Find_id("Aim_Label_EN").value;
				}
				if(Game.language == 2){
					text.text = table.Find_id("Aim_Label_SP").value;
				}
			}
			if(shoot){
				if(Game.language == 0 || Game.language == 1){
					text.text = table.Find_id("Shoot_Label_EN").value;
				}
				if(Game.language == 2){
					text.text = table.Find_id("Shoot_Label_SP").value;
				}
			}
		}
		// These flags sit outside the table check, so they work even when the object has no
		// CSVTable.
		if(look){
			if(Game.language == 0 || Game.language == 1){
				text.text = "LOOK";
			}
			if(Game.language == 2){
				text.text = "MIRAR";
			}
		}
		if(dash){
			if(Game.language == 0 || Game.language == 1){
				text.text = "SELECT/DASH";
			}
			if(Game.language == 2){
				text.text = "ELEGIR/CORRER";
			}
		}
		if(obj){
			if(Game.language == 0 || Game.language == 1){
				text.text = "MOVE PIECE";
			}
			if(Game.language == 2){
				text.text = "MOVER PIEZA";
			}
		}
		if(map){
			if(Game.language == 0 || Game.language == 1){
				text.text = "MAP";
			}
			if(Game.language == 2){
				text.text = "MAPA";
			}
		}
		if(delete){
			if(Game.language == 0 || Game.language == 1){
				text.text = "Delete";
			}
			if(Game.language == 2){
				text.text = "Borrar";
			}
		}
		if(saving){
			if(Game.language == 0 || Game.language == 1){
				text.text = "Saving";
			}
			if(Game.language == 2){
				text.text = "Grabando";
			}
		}
		if(place){
			if(Game.language == 0 || Game.language == 1){
				text.text = "Place";
			}
			if(Game.language == 2){
				text.text = "Poner";
			}
		}
		if(empty){
			if(Game.language == 0 || Game.language == 1){
				text.text = "Empty";
			}
			if(Game.language == 2){
				text.text = "Vacio";
			}
		}
		if(deleteSure){
			if(Game.language == 0 || Game.language == 1){
				text.text = "ARE YOU SURE YOU WANT TO DELETE";
			}
			if(Game.language == 2){
				text.text = "ESTAS SEGURO BORRAR";
			}
		}
		if(quitSure){
			if(Game.language == 0 || Game.language == 1){
				text.text = "ARE YOU SURE YOU WANT TO QUIT";
			}
			if(Game.language == 2){
				text.text = "ESTAS SEGURO SALIR";
			}
		}
		if(saveconfirm){
			if(Game.language == 0 || Game.language == 1){
				text.text = "Game Saved";
			}
			if(Game.language == 2){
				text.text = "Juego Grabado";
			}
		}
	}
	
	// Update is called once per frame
	void Update () {
		// While reset stays true, this branch starts another Load coroutine every frame. Each one
		// waits a second before clearing the shared flag.
		if(reset){
			load = true;
			StartCoroutine ("Load");
		}
		// The read happens in the same frame that reset was seen, and load is cleared so that it
		// stops once reset is false.
		if(load){
			ReadCSV ();
			load = false;
		}
	}

	IEnumerator Load(){
		yield return new WaitForSeconds (1);
		// Clearing the static flag stops the refresh for every instance at once.
		reset = false;
	}
}
