// Stand-in for the outside save plug-in: a small working replacement, written from the game's callers,
// that really writes and reads the slot files.
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using UnityEngine;

/// <summary>
/// Sits on Game/SYSTEM. saveA/saveB/saveC name the game file of each slot; Game.saveA/B/C mark the
/// slot in play. SaveGame writes the SaveVariables fields, SaveSlot the SaveData summary that
/// TitleMenu.LoadSlots reads, both under persistentDataPath/Saved Games.
/// </summary>
public class SaveLoadUtility : MonoBehaviour {

	public string saveA = "DBMB_SaveA";
	public string saveB = "DBMB_SaveB";
	public string saveC = "DBMB_SaveC";

	static string Folder { get { return Application.persistentDataPath + "/Saved Games/"; } }

	/// <summary>
	/// The letter of the slot in play, or null when no slot is.
	/// </summary>
	static string Slot { get { return Game.saveA ? "A" : Game.saveB ? "B" : Game.saveC ? "C" : null; } }

	/// <summary>
	/// Runs before any Start. Makes the Saved Games folder, as the plug-in keeps it (Game deletes slot
	/// files in it before any save). The first SYSTEM of a run with a slot in play takes the slot up. On a
	/// continue it makes the SaveVariables object (a new game gets it from Game.save instead) and
	/// puts the saved fields on it before its Start pushes them into the statics; it is made the
	/// instance at once, so a copy placed in the scene gives way to it. A SaveVariables still alive
	/// from an earlier run is filled and told to Load at once.
	/// </summary>
	void Awake() {
		Directory.CreateDirectory(Folder);
		if (SaveLoadMenu.started || Slot == null) return;
		SaveLoadMenu.started = true;
		string file = Folder + "DBMB_Save" + Slot + ".sav";
		if (Game.newGame || !File.Exists(file)) return;

		SaveVariables sv = SaveVariables.instance;
		bool live = sv;
		if (!live) SaveVariables.instance = sv = new GameObject("SaveVariables").AddComponent<SaveVariables>();
		using (FileStream f = File.OpenRead(file)) {
			foreach (KeyValuePair<string, object> field in (Dictionary<string, object>)Formatter().Deserialize(f)) {
				FieldInfo info = typeof(SaveVariables).GetField(field.Key);
				if (info != null) info.SetValue(sv, field.Value);
			}
		}
		if (live) sv.SendMessage("Load");
	}

	/// <summary>
	/// Answers the pause menu's Save as the autosaves do.
	/// </summary>
	void Update() {
		if (SaveLoadMenu.save) {
			SaveLoadMenu.save = false;
			if (Slot != null && !Platform.PS4) {
				SaveGame("DBMB_Save" + Slot);
				SaveSlot();
			}
		}
	}

	/// <summary>
	/// Writes the public fields of the live SaveVariables, [DontSaveMember] ones left out.
	/// </summary>
	public void SaveGame(string slot) {
		SaveVariables sv = SaveVariables.instance;
		if (!sv) return;
		Dictionary<string, object> fields = new Dictionary<string, object>();
		foreach (FieldInfo info in typeof(SaveVariables).GetFields(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly)) {
			if (!info.IsDefined(typeof(DontSaveMemberAttribute), false)) fields[info.Name] = info.GetValue(sv);
		}
		Write(slot, fields, Formatter());
	}

	/// <summary>
	/// Writes the summary of the slot in play from the live statics, with a plain BinaryFormatter as
	/// TitleMenu reads it.
	/// </summary>
	public void SaveSlot() {
		if (Slot == null) return;
		SaveData data = new SaveData();
		data.resource = Home.resource + PlayerResources.player1resource + PlayerResources.player2resource + PlayerResources.player3resource + PlayerResources.player4resource;
		data.food = Home.food;
		data.bones = PlayerResources.bones;
		data.time = Game.time;
		data.herd = HerdSystem.level;
		data.survivor = CharacterSelect.survivor;
		data.sheriff = CharacterSelect.sheriff;
		data.farmer = CharacterSelect.farmer;
		data.counselor = CharacterSelect.counselor;
		data.drunk = CharacterSelect.drunk;
		data.housewife = CharacterSelect.housewife;
		data.jock = CharacterSelect.jock;
		data.nurse = CharacterSelect.nurse;
		data.girlscout = CharacterSelect.girlscout;
		data.gravedigger = CharacterSelect.gravedigger;
		data.mountainman = CharacterSelect.mountainman;
		data.grimkey = CharacterSelect.grimkey;
		data.cave = Shards.cave;
		data.crypt = Shards.crypt;
		data.hospital = Shards.hospital;
		data.gas1 = Gas.res1;
		data.gas2 = Gas.res2;
		data.gas3 = Gas.res3;
		data.gas4 = Gas.res4;
		data.car = MapIcons.carpos;
		Write("DBMB_Slot_" + Slot, data, new BinaryFormatter());
	}

	static void Write(string name, object data, BinaryFormatter formatter) {
		Directory.CreateDirectory(Folder);
		using (FileStream f = File.Create(Folder + name + ".sav")) {
			formatter.Serialize(f, data);
		}
	}

	/// <summary>
	/// A BinaryFormatter with the six surrogates of SerializationSurrogates.cs registered.
	/// </summary>
	static BinaryFormatter Formatter() {
		SurrogateSelector selector = new SurrogateSelector();
		StreamingContext all = new StreamingContext(StreamingContextStates.All);
		selector.AddSurrogate(typeof(Color32), all, new Color32Surrogate());
		selector.AddSurrogate(typeof(Color), all, new ColorSurrogate());
		selector.AddSurrogate(typeof(Quaternion), all, new QuaternionSurrogate());
		selector.AddSurrogate(typeof(Vector2), all, new Vector2Surrogate());
		selector.AddSurrogate(typeof(Vector3), all, new Vector3Surrogate());
		selector.AddSurrogate(typeof(Vector4), all, new Vector4Surrogate());
		BinaryFormatter formatter = new BinaryFormatter();
		formatter.SurrogateSelector = selector;
		return formatter;
	}
}
