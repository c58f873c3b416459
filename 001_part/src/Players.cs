/*
 * Per-player input and spawning component. Each instance picks its slot (1 to 4, or the cutscene
 * survivor as slot 1) from its GameObject name, binds the matching Rewired player and that slot's
 * HUD CharacterSelect, and copies the player's buttons and sticks into public static fields every
 * frame. While a slot's settings box is open, the left stick pages CharacterSelect and a skin
 * index, and a confirm press instantiates the chosen character prefab in this object's place and
 * destroys the placeholder. Update runs everything in a fixed order: restart combo, pause toggle,
 * character selection, button capture, then either the slot-one input path or, once
 * Cutscene.started is set, scene-entry repositioning. ResetPosition coordinates all instances
 * through shared static reset flags and currentscene, while Move and FixedUpdate handle rigidbody
 * movement, facing and a downward pull, and Reset loads scene 0 and restores other scripts' static
 * fields.
 */
using UnityEngine;
using Rewired;
using Rewired.ControllerExtensions;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// One component per slot object. Instances coordinate only through the static fields below, and C#
/// static fields keep their values across scene loads, so anything written in one scene is still
/// there in the next.
/// </summary>
public class Players : MonoBehaviour {

	/// <summary>
	/// Movement force last built by Move. It is rebuilt from the stick on every call, so no code in
	/// this class depends on its value between calls.
	/// </summary>
	private Vector3 walk;
	/// <summary>
	/// Joystick id passed to ReInput.controllers.GetJoystick when classifying the controller. It is
	/// separate from the slot, which comes from the object name. CreatePlayerN copies it onto the
	/// spawned clone so that the clone classifies the same joystick.
	/// </summary>
	public int playerId;
	/// <summary>
	/// Rewired player chosen by slot: entry 0 for Player1 and CutsceneSurvivor, and entries 1, 2
	/// and 3 for Player2 to Player4. Every input read in this class goes through it.
	/// </summary>
	private Player rewiredplayer;
	/// <summary>
	/// Slot number 1 to 4. Start and ResetCS set it from the object name, and Move overwrites it.
	/// It selects which group of static fields Buttons, CharacterSel, Pause and ResetPosition
	/// touch. It stays 0 until a name matches.
	/// </summary>
	private int plyr;

	/// <summary>
	/// HUD settings object for this slot, found by path in Start and ResetCS. Whatever the
	/// Inspector assigned is replaced there.
	/// </summary>
	public GameObject box;
	/// <summary>
	/// CharacterSelect on box. Update treats a null or destroyed cs as the signal to rerun ResetCS,
	/// because Unity's bool conversion reports a destroyed component as false.
	/// </summary>
	public CharacterSelect cs;
	/// <summary>
	/// PlayerManager reference handed to the spawned clone and its Death component. Move only runs
	/// its cutscene-mode branch when this is set.
	/// </summary>
	public PlayerManager pm;
	/// <summary>
	/// Skin index per slot, cycled within 0 to 3 by CharacterSel. Slots two to four start at 1, 2
	/// and 3. Slot one's p1Skin is declared with the button fields and starts at the int default 0.
	/// </summary>
	public static int p2Skin = 1;
	public static int p3Skin = 2;
	public static int p4Skin = 3;

	/// <summary>
	/// Slot-one button states. Each flag goes true on the frame Rewired reports the press and false
	/// on the frame it reports the release, so it reads as held in between. Start and ResetCS clear
	/// them all. Pad follows the Select action, and in this class the Select flag itself is only
	/// ever set to false.
	/// </summary>
	public static bool
		p1R1, p1R2, p1L1, p1L2, p1L3, p1R3, p1X, p1Square, p1Triangle, p1Circle, p1Start, p1Pad, p1Select;
	/// <summary>
	/// Raw slot-one stick axes, overwritten on every frame they are sampled. Move reads these
	/// values instead of Rewired while Cutscene.started is false.
	/// </summary>
	public static float p1LeftStickX, p1LeftStickY, p1RightStickX, p1RightStickY;
	/// <summary>
	/// Controller class per slot, set in Start and ResetCS. It is 0 when no joystick was found or
	/// the Rewired player has a mouse, 1 when the joystick's hardware type GUID is one of the six
	/// listed, and 2 for any other joystick.
	/// </summary>
	public static int p1Control, p1Skin;

	/// <summary>
	/// Slot-two counterparts of the slot-one flags. Only an instance whose plyr is 2 writes them,
	/// in Buttons.
	/// </summary>
	public static bool
		p2R1, p2R2, p2L1, p2L2, p2L3, p2R3, p2X, p2Square, p2Triangle, p2Circle, p2Start, p2Pad, p2Select;
	/// <summary>
	/// Slot-two stick axes, sampled each frame in Buttons while plyr is 2.
	/// </summary>
	public static float p2LeftStickX, p2LeftStickY, p2RightStickX, p2RightStickY;
	/// <summary>
	/// Slot-two controller class, same 0, 1 or 2 scheme as p1Control.
	/// </summary>
	public static int p2Control;

	/// <summary>
	/// Slot-three button flags, latched the same way as slot one's.
	/// </summary>
	public static bool
		p3R1, p3R2, p3L1, p3L2, p3L3, p3R3, p3X, p3Square, p3Triangle, p3Circle, p3Start, p3Pad, p3Select;
	/// <summary>
	/// Slot-three stick axes, written only while plyr is 3.
	/// </summary>
	public static float p3LeftStickX, p3LeftStickY, p3RightStickX, p3RightStickY;
	/// <summary>
	/// Slot-three controller class.
	/// </summary>
	public static int p3Control;
	
	/// <summary>
	/// Slot-four button flags, latched the same way as slot one's.
	/// </summary>
	public static bool 
		p4R1, p4R2, p4L1, p4L2, p4L3, p4R3, p4X, p4Square, p4Triangle, p4Circle, p4Start, p4Pad, p4Select;
	/// <summary>
	/// Slot-four stick axes, written only while plyr is 4.
	/// </summary>
	public static float p4LeftStickX, p4LeftStickY, p4RightStickX, p4RightStickY;
	/// <summary>
	/// Slot-four controller class.
	/// </summary>
	public static int p4Control;

	/// <summary>
	/// Where each slot is placed when scene 2 becomes active, and all four start at the same point.
	/// While another scene is current, ResetPosition's else branch overwrites them with the world
	/// point paired to that scene. Returning to scene 2 therefore puts each slot at that location's
	/// outside entrance.
	/// </summary>
	public static Vector3 worldPos1 = new Vector3(-2.5f, 1, -3.5f);
	public static Vector3 worldPos2 = new Vector3(-2.5f, 1, -3.5f);
	public static Vector3 worldPos3 = new Vector3(-2.5f, 1, -3.5f);
	public static Vector3 worldPos4 = new Vector3(-2.5f, 1, -3.5f);
	/// <summary>
	/// Euler angles applied on arrival in scene 2, whichever entrance the position came from.
	/// </summary>
	public static Vector3 worldRot = new Vector3(0, 0, 0);

	/// <summary>
	/// Per-slot spawn points. The unprefixed sets are positions inside each destination scene, each
	/// paired with a rotation of 180 degrees about Y. The world_ sets are the matching points in
	/// scene 2 that get copied into worldPos1 to worldPos4. Within each world_ set the four slots
	/// sit in a row along X, 1.5 or 2 units apart. Inside most scenes they stand in a row at x
	/// -2.5, -0.5, 0.5 and 2.5, but the bus interior uses a 2x2 block.
	/// </summary>
	private Vector3
		world_caveentrance1 = new Vector3(1.5f, 1f, 45f),
		world_caveentrance2 = new Vector3(3.5f, 1f, 45f),
		world_caveentrance3 = new Vector3(5.5f, 1f, 45f),
		world_caveentrance4 = new Vector3(7.5f, 1f, 45f),
		caveentrance1 = new Vector3(-2.5f, 1, -6.5f),
		caveentrance2 = new Vector3(-0.5f, 1, -6.5f),
		caveentrance3 = new Vector3(0.5f, 1, -6.5f),
		caveentrance4 = new Vector3(2.5f, 1, -6.5f),
		caveentranceRot = new Vector3(0, 180, 0),
		world_cryptentrance1 = new Vector3(-186f, 1f, 23f),
		world_cryptentrance2 = new Vector3(-184f, 1f, 23f),
		world_cryptentrance3 = new Vector3(-182f, 1f, 23f),
		world_cryptentrance4 = new Vector3(-180f, 1f, 23f),
		cryptentrance1 = new Vector3(-2.5f, 1, -6.5f),
		cryptentrance2 = new Vector3(-0.5f, 1, -6.5f),
		cryptentrance3 = new Vector3(0.5f, 1, -6.5f),
		cryptentrance4 = new Vector3(2.5f, 1, -6.5f),
		cryptentranceRot = new Vector3(0, 180, 0),
		world_hospitalentrance1 = new Vector3(266.5f, 1f, 119f),
		world_hospitalentrance2 = new Vector3(268.5f, 1f, 119f),
		world_hospitalentrance3 = new Vector3(270.5f, 1f, 119f),
		world_hospitalentrance4 = new Vector3(272.5f, 1f, 119f),
		hospitalentrance1 = new Vector3(-2.5f, 1, -6.5f),
		hospitalentrance2 = new Vector3(-0.5f, 1, -6.5f),
		hospitalentrance3 = new Vector3(0.5f, 1, -6.5f),
		hospitalentrance4 = new Vector3(2.5f, 1, -6.5f),
		hospitalentranceRot = new Vector3(0, 180, 0),
		world_shedentrance1 = new Vector3(-139.5f, 1f, -22.5f),
		world_shedentrance2 = new Vector3(-138f, 1f, -22.5f),
		world_shedentrance3 = new Vector3(-136.5f, 1f, -22.5f),
		world_shedentrance4 = new Vector3(-135f, 1f, -22.5f),
		shedentrance1 = new Vector3(-2.5f, 1, -6.5f),
		shedentrance2 = new Vector3(-0.5f, 1, -6.5f),
		shedentrance3 = new Vector3(0.5f, 1, -6.5f),
		shedentrance4 = new Vector3(2.5f, 1, -6.5f),
		shedentranceRot = new Vector3(0, 180, 0),
		world_armoryentrance1 = new Vector3(-70f, 1f, -18f),
		world_armoryentrance2 = new Vector3(-68.5f, 1f, -18f),
		world_armoryentrance3 = new Vector3(-67f, 1f, -18f),
		world_armoryentrance4 = new Vector3(-65.5f, 1f, -18f),
		armoryentrance1 = new Vector3(-2.5f, 1, -6.5f),
		armoryentrance2 = new Vector3(-0.5f, 1, -6.5f),
		armoryentrance3 = new Vector3(0.5f, 1, -6.5f),
		armoryentrance4 = new Vector3(2.5f, 1, -6.5f),
		armoryentranceRot = new Vector3(0, 180, 0),
		world_busentrance1 = new Vector3(-270.5f, 11f, -117.5f),
		world_busentrance2 = new Vector3(-272f, 11f, -117.5f),
		world_busentrance3 = new Vector3(-273.5f, 11f, -117.5f),
		world_busentrance4 = new Vector3(-275f, 11f, -117.5f),
		busentrance1 = new Vector3(-0.5f, 1, -6.5f),
		busentrance2 = new Vector3(0.5f, 1, -6.5f),
		busentrance3 = new Vector3(-0.5f, 1, -7.5f),
		busentrance4 = new Vector3(0.5f, 1, -7.5f),
		busentranceRot = new Vector3(0, 180, 0),
		world_boxentrance1 = new Vector3(148f, 1f, -130.5f),
		world_boxentrance2 = new Vector3(149.5f, 1f, -130.5f),
		world_boxentrance3 = new Vector3(151f, 1f, -130.5f),
		world_boxentrance4 = new Vector3(152.5f, 1f, -130.5f),
		boxentrance1 = new Vector3(-2.5f, 1, -6.5f),
		boxentrance2 = new Vector3(-0.5f, 1, -6.5f),
		boxentrance3 = new Vector3(0.5f, 1, -6.5f),
		boxentrance4 = new Vector3(2.5f, 1, -6.5f),
		boxentranceRot = new Vector3(0, 180, 0);

	/// <summary>
	/// Per-slot "placed in the new scene" flags shared by all instances. ResetPosition sets a flag
	/// on arrival, or when the slot is dead, and clears them all once currentscene has caught up.
	/// </summary>
	public static bool reset1, reset2, reset3, reset4;
	/// <summary>
	/// Build index in which every slot has been placed, starting at 0. While it differs from the
	/// active scene, ResetPosition keeps placing slots; once it matches, ResetPosition records
	/// world return points instead.
	/// </summary>
	public static int currentscene;
	/// <summary>
	/// Character prefabs indexed by PlayerManager.playerOne to playerFour in CreatePlayerN. Each of
	/// those indices must fall inside this array.
	/// </summary>
	public GameObject[] characters;
	/// <summary>
	/// Rigidbody cached by Start and ResetCS for FixedUpdate. Update and Move fetch it again with
	/// GetComponent.
	/// </summary>
	Rigidbody rb;

	/// <summary>
	/// When false, FixedUpdate pulls this object down whenever the ground is more than 1.5 units
	/// below.
	/// </summary>
	public bool body;

	/// <summary>
	/// Binds this instance to a slot by exact GameObject name. The branches are independent ifs,
	/// but the names differ, so at most one runs. An object whose name matches none keeps plyr at 0
	/// and rewiredplayer unset.
	/// </summary>
	void Start() {

		rb = GetComponent<Rigidbody>();

		// CUTSCENE

		if(gameObject.name == "CutsceneSurvivor") {
			// The cutscene survivor takes slot one and Rewired player 0 but skips controller
			// classification. p1Control therefore keeps whatever value it already had.
			plyr = 1;
			
			rewiredplayer = ReInput.players.Players[0];
			
			// The HUD object must exist at this exact path. If Find returns null, the GetComponent
			// call on the next line throws.
			box = GameObject.Find("Cameras/HUD CAM/HUD/Player1Settings");
			cs = box.GetComponent<CharacterSelect>();

			// All slot-one inputs are cleared, so a flag left true by an earlier instance of this
			// slot is not read as held.
			p1R1 = false;
			p1R2 = false;
			p1L1 = false;
			p1L2 = false;
			p1L3 = false;
			p1R3 = false;
			p1X = false;
			p1Square = false;
			p1Triangle = false;
			p1Circle = false;
			p1Start = false;
			p1Pad = false;
			p1Select = false;
			p1LeftStickX = 0;
			p1LeftStickY = 0;
			p1RightStickX = 0;
			p1RightStickY = 0;
		}
		
		// PLAYER 1
		if(gameObject.name == "Player1") {

			plyr = 1;
			
			rewiredplayer = ReInput.players.Players[0];

			// The joystick is looked up by playerId, not by slot. The result depends on the
			// Inspector value, or on the value CreatePlayerN copied in.
			Joystick joystick = ReInput.controllers.GetJoystick(playerId);
			// A player that owns a mouse gets class 0 even when a joystick exists, the same value
			// used when no joystick is found.
			if(joystick != null && !rewiredplayer.controllers.hasMouse) {
				// Membership in this fixed list of six hardware type GUIDs gives class 1; any
				// other joystick gives class 2.
				if(joystick.hardwareTypeGuid == new System.Guid("cd9718bf-a87a-44bc-8716-60a0def28a9f")
				   || joystick.hardwareTypeGuid == new System.Guid("470d8395-1fd3-4452-a86a-61cd3c2a6c87")
				   || joystick.hardwareTypeGuid == new System.Guid("3a28ec44-77bb-4882-9448-0c1e90da918b")
				   || joystick.hardwareTypeGuid == new System.Guid("71dfe6c8-9e81-428f-a58e-c7e664b7fbed")
				   || joystick.hardwareTypeGuid == new System.Guid("c309ca09-51d6-4458-aca5-f506f5a8c1e2")
				   || joystick.hardwareTypeGuid == new System.Guid("c3ad3cad-c7cf-4ca8-8c2e-e3df8d9960bb")) {
					p1Control = 1;
				}
				else {
					p1Control = 2;
				}
			}
			else {
				p1Control = 0;
			}

			// Each slot uses its own PlayerNSettings object, so the four instances drive four
			// separate CharacterSelect components.
			box = GameObject.Find("Cameras/HUD CAM/HUD/Player1Settings");
			cs = box.GetComponent<CharacterSelect>();

			p1R1 = false;
			p1R2 = false;
			p1L1 = false;
			p1L2 = false;
			p1L3 = false;
			p1R3 = false;
			p1X = false;
			p1Square = false;
			p1Triangle = false;
			p1Circle = false;
			p1Start = false;
			p1Pad = false;
			p1Select = false;
			p1LeftStickX = 0;
			p1LeftStickY = 0;
			p1RightStickX = 0;
			p1RightStickY = 0;
		}
		
		// PLAYER 2
		if(gameObject.name == "Player2") {

			// Slot two repeats the slot-one setup against Rewired player 1 and the Player2Settings
			// box.
			plyr = 2;
			
			rewiredplayer = ReInput.players.Players[1];

			Joystick joystick = ReInput.controllers.GetJoystick(playerId);
			if(joystick != null && !rewiredplayer.controllers.hasMouse) {
				if(joystick.hardwareTypeGuid == new System.Guid("cd9718bf-a87a-44bc-8716-60a0def28a9f")
				   || joystick.hardwareTypeGuid == new System.Guid("470d8395-1fd3-4452-a86a-61cd3c2a6c87")
				   || joystick.hardwareTypeGuid == new System.Guid("3a28ec44-77bb-4882-9448-0c1e90da918b")
				   || joystick.hardwareTypeGuid == new System.Guid("71dfe6c8-9e81-428f-a58e-c7e664b7fbed")
				   || joystick.hardwareTypeGuid == new System.Guid("c309ca09-51d6-4458-aca5-f506f5a8c1e2")
				   || joystick.hardwareTypeGuid == new System.Guid("c3ad3cad-c7cf-4ca8-8c2e-e3df8d9960bb")) {
					p2Control = 1;
				}
				else {
					p2Control = 2;
				}
			}
			else {
				p2Control = 0;
			}

			box = GameObject.Find("Cameras/HUD CAM/HUD/Player2Settings");
			cs = box.GetComponent<CharacterSelect>();

			p2R1 = false;
			p2R2 = false;
			p2L1 = false;
			p2L2 = false;
			p2L3 = false;
			p2R3 = false;
			p2X = false;
			p2Square = false;
			p2Triangle = false;
			p2Circle = false;
			p2Start = false;
			p2Pad = false;
			p2Select = false;
			p2LeftStickX = 0;
			p2LeftStickY = 0;
			p2RightStickX = 0;
			p2RightStickY = 0;
		}
		
		// PLAYER 3
		if(gameObject.name == "Player3") {
			
			// Slot three uses Rewired player 2 and the Player3Settings box.
			plyr = 3;
			
			rewiredplayer = ReInput.players.Players[2];

			Joystick joystick = ReInput.controllers.GetJoystick(playerId);
			if(joystick != null && !rewiredplayer.controllers.hasMouse) {
				if(joystick.hardwareTypeGuid == new System.Guid("cd9718bf-a87a-44bc-8716-60a0def28a9f")
				   || joystick.hardwareTypeGuid == new System.Guid("470d8395-1fd3-4452-a86a-61cd3c2a6c87")
				   || joystick.hardwareTypeGuid == new System.Guid("3a28ec44-77bb-4882-9448-0c1e90da918b")
				   || joystick.hardwareTypeGuid == new System.Guid("71dfe6c8-9e81-428f-a58e-c7e664b7fbed")
				   || joystick.hardwareTypeGuid == new System.Guid("c309ca09-51d6-4458-aca5-f506f5a8c1e2")
				   || joystick.hardwareTypeGuid == new System.Guid("c3ad3cad-c7cf-4ca8-8c2e-e3df8d9960bb")) {
					p3Control = 1;
				}
				else {
					p3Control = 2;
				}
			}
			else {
				p3Control = 0;
			}

			box = GameObject.Find("Cameras/HUD CAM/HUD/Player3Settings");
			cs = box.GetComponent<CharacterSelect>();

			p3R1 = false;
			p3R2 = false;
			p3L1 = false;
			p3L2 = false;
			p3L3 = false;
			p3R3 = false;
			p3X = false;
			p3Square = false;
			p3Triangle = false;
			p3Circle = false;
			p3Start = false;
			p3Pad = false;
			p3Select = false;
			p3LeftStickX = 0;
			p3LeftStickY = 0;
			p3RightStickX = 0;
			p3RightStickY = 0;
		}
		
		// PLAYER 4
		if(gameObject.name == "Player4") {
			
			// Slot four uses Rewired player 3 and the Player4Settings box.
			plyr = 4;
			
			rewiredplayer = ReInput.players.Players[3];

			Joystick joystick = ReInput.controllers.GetJoystick(playerId);
			if(joystick != null && !rewiredplayer.controllers.hasMouse) {
				if(joystick.hardwareTypeGuid == new System.Guid("cd9718bf-a87a-44bc-8716-60a0def28a9f")
				   || joystick.hardwareTypeGuid == new System.Guid("470d8395-1fd3-4452-a86a-61cd3c2a6c87")
				   || joystick.hardwareTypeGuid == new System.Guid("3a28ec44-77bb-4882-9448-0c1e90da918b")
				   || joystick.hardwareTypeGuid == new System.Guid("71dfe6c8-9e81-428f-a58e-c7e664b7fbed")
				   || joystick.hardwareTypeGuid == new System.Guid("c309ca09-51d6-4458-aca5-f506f5a8c1e2")
				   || joystick.hardwareTypeGuid == new System.Guid("c3ad3cad-c7cf-4ca8-8c2e-e3df8d9960bb")) {
					p4Control = 1;
				}
				else {
					p4Control = 2;
				}
			}
			else {
				p4Control = 0;
			}

			box = GameObject.Find("Cameras/HUD CAM/HUD/Player4Settings");
			cs = box.GetComponent<CharacterSelect>();

			p4R1 = false;
			p4R2 = false;
			p4L1 = false;
			p4L2 = false;
			p4L3 = false;
			p4R3 = false;
			p4X = false;
			p4Square = false;
			p4Triangle = false;
			p4Circle = false;
			p4Start = false;
			p4Pad = false;
			p4Select = false;
			p4LeftStickX = 0;
			p4LeftStickY = 0;
			p4RightStickX = 0;
			p4RightStickY = 0;
		}
	}

	/// <summary>
	/// Same binding as Start, rerun from Update whenever cs is null or destroyed, for example when
	/// the HUD object it pointed to has been destroyed. It also clears the slot's input flags
	/// again, so any held button reads as released at that moment.
	/// </summary>
	void ResetCS() {

		rb = GetComponent<Rigidbody>();

		// CUTSCENES

		if(gameObject.name == "CutsceneSurvivor") {
			// As in Start, the cutscene survivor binds slot one without classifying its
			// controller.
			plyr = 1;
			
			rewiredplayer = ReInput.players.Players[0];
			
			box = GameObject.Find("Cameras/HUD CAM/HUD/Player1Settings");
			cs = box.GetComponent<CharacterSelect>();

			p1R1 = false;
			p1R2 = false;
			p1L1 = false;
			p1L2 = false;
			p1L3 = false;
			p1R3 = false;
			p1X = false;
			p1Square = false;
			p1Triangle = false;
			p1Circle = false;
			p1Start = false;
			p1Pad = false;
			p1Select = false;
			p1LeftStickX = 0;
			p1LeftStickY = 0;
			p1RightStickX = 0;
			p1RightStickY = 0;
		}
		
		// PLAYER 1
		if(gameObject.name == "Player1") {
			
			plyr = 1;
			
			rewiredplayer = ReInput.players.Players[0];
			
			// Controller classification is redone here, so a joystick attached since Start is
			// picked up.
			Joystick joystick = ReInput.controllers.GetJoystick(playerId);
			if(joystick != null && !rewiredplayer.controllers.hasMouse) {
				if(joystick.hardwareTypeGuid == new System.Guid("cd9718bf-a87a-44bc-8716-60a0def28a9f")
				   || joystick.hardwareTypeGuid == new System.Guid("470d8395-1fd3-4452-a86a-61cd3c2a6c87")
				   || joystick.hardwareTypeGuid == new System.Guid("3a28ec44-77bb-4882-9448-0c1e90da918b")
				   || joystick.hardwareTypeGuid == new System.Guid("71dfe6c8-9e81-428f-a58e-c7e664b7fbed")
				   || joystick.hardwareTypeGuid == new System.Guid("c309ca09-51d6-4458-aca5-f506f5a8c1e2")
				   || joystick.hardwareTypeGuid == new System.Guid("c3ad3cad-c7cf-4ca8-8c2e-e3df8d9960bb")) {
					p1Control = 1;
				}
				else {
					p1Control = 2;
				}
			}
			else {
				p1Control = 0;
			}
			
			box = GameObject.Find("Cameras/HUD CAM/HUD/Player1Settings");
			cs = box.GetComponent<CharacterSelect>();

			p1R1 = false;
			p1R2 = false;
			p1L1 = false;
			p1L2 = false;
			p1L3 = false;
			p1R3 = false;
			p1X = false;
			p1Square = false;
			p1Triangle = false;
			p1Circle = false;
			p1Start = false;
			p1Pad = false;
			p1Select = false;
			p1LeftStickX = 0;
			p1LeftStickY = 0;
			p1RightStickX = 0;
			p1RightStickY = 0;
		}
		
		// PLAYER 2
		if(gameObject.name == "Player2") {
			
			// Slot two again uses Rewired player 1 and its own settings box.
			plyr = 2;

			rewiredplayer = ReInput.players.Players[1];

			Joystick joystick = ReInput.controllers.GetJoystick(playerId);
			if(joystick != null && !rewiredplayer.controllers.hasMouse) {
				if(joystick.hardwareTypeGuid == new System.Guid("cd9718bf-a87a-44bc-8716-60a0def28a9f")
				   || joystick.hardwareTypeGuid == new System.Guid("470d8395-1fd3-4452-a86a-61cd3c2a6c87")
				   || joystick.hardwareTypeGuid == new System.Guid("3a28ec44-77bb-4882-9448-0c1e90da918b")
				   || joystick.hardwareTypeGuid == new System.Guid("71dfe6c8-9e81-428f-a58e-c7e664b7fbed")
				   || joystick.hardwareTypeGuid == new System.Guid("c309ca09-51d6-4458-aca5-f506f5a8c1e2")
				   || joystick.hardwareTypeGuid == new System.Guid("c3ad3cad-c7cf-4ca8-8c2e-e3df8d9960bb")) {
					p2Control = 1;
				}
				else {
					p2Control = 2;
				}
			}
			else {
				p2Control = 0;
			}
			
			box = GameObject.Find("Cameras/HUD CAM/HUD/Player2Settings");
			cs = box.GetComponent<CharacterSelect>();

			p2R1 = false;
			p2R2 = false;
			p2L1 = false;
			p2L2 = false;
			p2L3 = false;
			p2R3 = false;
			p2X = false;
			p2Square = false;
			p2Triangle = false;
			p2Circle = false;
			p2Start = false;
			p2Pad = false;
			p2Select = false;
			p2LeftStickX = 0;
			p2LeftStickY = 0;
			p2RightStickX = 0;
			p2RightStickY = 0;
		}
		
		// PLAYER 3
		if(gameObject.name == "Player3") {
			
			// Slot three again uses Rewired player 2.
			plyr = 3;
			
			rewiredplayer = ReInput.players.Players[2];

			Joystick joystick = ReInput.controllers.GetJoystick(playerId);
			if(joystick != null && !rewiredplayer.controllers.hasMouse) {
				if(joystick.hardwareTypeGuid == new System.Guid("cd9718bf-a87a-44bc-8716-60a0def28a9f")
				   || joystick.hardwareTypeGuid == new System.Guid("470d8395-1fd3-4452-a86a-61cd3c2a6c87")
				   || joystick.hardwareTypeGuid == new System.Guid("3a28ec44-77bb-4882-9448-0c1e90da918b")
				   || joystick.hardwareTypeGuid == new System.Guid("71dfe6c8-9e81-428f-a58e-c7e664b7fbed")
				   || joystick.hardwareTypeGuid == new System.Guid("c309ca09-51d6-4458-aca5-f506f5a8c1e2")
				   || joystick.hardwareTypeGuid == new System.Guid("c3ad3cad-c7cf-4ca8-8c2e-e3df8d9960bb")) {
					p3Control = 1;
				}
				else {
					p3Control = 2;
				}
			}
			else {
				p3Control = 0;
			}

			box = GameObject.Find("Cameras/HUD CAM/HUD/Player3Settings");
			cs = box.GetComponent<CharacterSelect>();

			p3R1 = false;
			p3R2 = false;
			p3L1 = false;
			p3L2 = false;
			p3L3 = false;
			p3R3 = false;
			p3X = false;
			p3Square = false;
			p3Triangle = false;
			p3Circle = false;
			p3Start = false;
			p3Pad = false;
			p3Select = false;
			p3LeftStickX = 0;
			p3LeftStickY = 0;
			p3RightStickX = 0;
			p3RightStickY = 0;
		}
		
		// PLAYER 4
		if(gameObject.name == "Player4") {
			
			// Slot four again uses Rewired player 3.
			plyr = 4;
			
			rewiredplayer = ReInput.players.Players[3];

			Joystick joystick = ReInput.controllers.GetJoystick(playerId);
			if(joystick != null && !rewiredplayer.controllers.hasMouse) {
				if(joystick.hardwareTypeGuid == new System.Guid("cd9718bf-a87a-44bc-8716-60a0def28a9f")
				   || joystick.hardwareTypeGuid == new System.Guid("470d8395-1fd3-4452-a86a-61cd3c2a6c87")
				   || joystick.hardwareTypeGuid == new System.Guid("3a28ec44-77bb-4882-9448-0c1e90da918b")
				   || joystick.hardwareTypeGuid == new System.Guid("71dfe6c8-9e81-428f-a58e-c7e664b7fbed")
				   || joystick.hardwareTypeGuid == new System.Guid("c309ca09-51d6-4458-aca5-f506f5a8c1e2")
				   || joystick.hardwareTypeGuid == new System.Guid("c3ad3cad-c7cf-4ca8-8c2e-e3df8d9960bb")) {
					p4Control = 1;
				}
				else {
					p4Control = 2;
				}
			}
			else {
				p4Control = 0;
			}

			box = GameObject.Find("Cameras/HUD CAM/HUD/Player4Settings");
			cs = box.GetComponent<CharacterSelect>();

			p4R1 = false;
			p4R2 = false;
			p4L1 = false;
			p4L2 = false;
			p4L3 = false;
			p4R3 = false;
			p4X = false;
			p4Square = false;
			p4Triangle = false;
			p4Circle = false;
			p4Start = false;
			p4Pad = false;
			p4Select = false;
			p4LeftStickX = 0;
			p4LeftStickY = 0;
			p4RightStickX = 0;
			p4RightStickY = 0;
		}
	}
	
	/// <summary>
	/// Applies one colour to every joystick owned by the given player. Players with no joystick
	/// exposing the extension are unaffected.
	/// </summary>
	private void SetLightBarColor(Rewired.Player player, Color color) {
		
		// Set the current lightbar color on all DS4 controllers owned by the player.
		foreach(var joystick in player.controllers.Joysticks) {
			
			// GetExtension returns null for joysticks without this extension, so those are
			// skipped.
			var ds4 = joystick.GetExtension<DualShock4Extension>();
			if(ds4 == null) continue;
			
			ds4.SetLightColor(color);
		}
	}

	/// <summary>
	/// Runs every frame once Cutscene.started is true. Each instance places only itself, but the
	/// shared flags count a scene as reached only when every slot is placed or marked dead in
	/// MapChooser; then currentscene takes the active build index. Example: on entering build 3
	/// with slots 1 and 2 alive and 3 and 4 dead, slot 1 jumps to caveentrance1 and sets reset1.
	/// The dead flags set reset3 and reset4, and currentscene stays unchanged until slot 2's
	/// instance sets reset2.
	/// </summary>
	void ResetPosition() {
		
		// A mismatch means the latest scene change has not been handled for every slot yet.
		if(SceneManager.GetActiveScene().buildIndex != currentscene) {

			// Scene 2 uses the per-slot worldPos values, which the else branch below wrote while
			// the previous scene was active.
			if(SceneManager.GetActiveScene().buildIndex == 2) {

				if(plyr == 1) {
					// Position and rotation are written only when the slot is not already there.
					// The flag is set either way, so repeating this on later frames changes
					// nothing.
					if(transform.position != worldPos1) {
						transform.position = worldPos1;
						transform.eulerAngles = worldRot;
					}
					reset1 = true;
				}
				if(plyr == 2) {
					if(transform.position != worldPos2) {
						transform.position = worldPos2;
						transform.eulerAngles = worldRot;
					}
					reset2 = true;
				}
				if(plyr == 3) {
					if(transform.position != worldPos3) {
						transform.position = worldPos3;
						transform.eulerAngles = worldRot;
					}
					reset3 = true;
				}
				if(plyr == 4) {
					if(transform.position != worldPos4) {
						transform.position = worldPos4;
						transform.eulerAngles = worldRot;
					}
					reset4 = true;
				}
				
				// Dead slots count as placed. Without this, a slot with no living instance would
				// leave its flag false and currentscene would not advance.
				if(MapChooser.player1Dead) reset1 = true;
				if(MapChooser.player2Dead) reset2 = true;
				if(MapChooser.player3Dead) reset3 = true;
				if(MapChooser.player4Dead) reset4 = true;
				
				// Once all four flags are true, currentscene matches the active scene. From the
				// next frame the else branch clears the flags and records return points.
				if(reset1 == true
				   && reset2 == true
				   && reset3 == true
				   && reset4 == true) {
					
					currentscene = SceneManager.GetActiveScene().buildIndex;
				}
			}
			
			// Builds 3, 10 and 11 share the cave spawn points. Builds 4, 12 and 13 share the crypt
			// set, and 5, 14 and 15 the hospital set, in the blocks below.
			if(SceneManager.GetActiveScene().buildIndex == 3 || SceneManager.GetActiveScene().buildIndex == 10
			   || SceneManager.GetActiveScene().buildIndex == 11) {
				
				if(plyr == 1) {
					// Every slot in this group arrives facing caveentranceRot, 180 degrees about
					// Y.
					if(transform.position != caveentrance1) {
						transform.position = caveentrance1;
						transform.eulerAngles = caveentranceRot;
					}
					reset1 = true;
				}
				if(plyr == 2) {
					if(transform.position != caveentrance2) {
						transform.position = caveentrance2;
						transform.eulerAngles = caveentranceRot;
					}
					reset2 = true;
				}
				if(plyr == 3) {
					if(transform.position != caveentrance3) {
						transform.position = caveentrance3;
						transform.eulerAngles = caveentranceRot;
					}
					reset3 = true;
				}
				if(plyr == 4) {
					if(transform.position != caveentrance4) {
						transform.position = caveentrance4;
						transform.eulerAngles = caveentranceRot;
					}
					reset4 = true;
				}
				
				if(MapChooser.player1Dead) reset1 = true;
				if(MapChooser.player2Dead) reset2 = true;
				if(MapChooser.player3Dead) reset3 = true;
				if(MapChooser.player4Dead) reset4 = true;
				
				if(reset1 == true
				   && reset2 == true
				   && reset3 == true
				   && reset4 == true) {
					
					currentscene = SceneManager.GetActiveScene().buildIndex;
				}
			}
			
			if(SceneManager.GetActiveScene().buildIndex == 4 || SceneManager.GetActiveScene().buildIndex == 12
			   || SceneManager.GetActiveScene().buildIndex == 13) {
				
				if(plyr == 1) {
					if(transform.position != cryptentrance1) {
						transform.position = cryptentrance1;
						transform.eulerAngles = cryptentranceRot;
					}
					reset1 = true;
				}
				if(plyr == 2) {
					if(transform.position != cryptentrance2) {
						transform.position = cryptentrance2;
						transform.eulerAngles = cryptentranceRot;
					}
					reset2 = true;
				}
				if(plyr == 3) {
					if(transform.position != cryptentrance3) {
						transform.position = cryptentrance3;
						transform.eulerAngles = cryptentranceRot;
					}
					reset3 = true;
				}
				if(plyr == 4) {
					if(transform.position != cryptentrance4) {
						transform.position = cryptentrance4;
						transform.eulerAngles = cryptentranceRot;
					}
					reset4 = true;
				}
				
				if(MapChooser.player1Dead) reset1 = true;
				if(MapChooser.player2Dead) reset2 = true;
				if(MapChooser.player3Dead) reset3 = true;
				if(MapChooser.player4Dead) reset4 = true;
				
				if(reset1 == true
				   && reset2 == true
				   && reset3 == true
				   && reset4 == true) {
					
					currentscene = SceneManager.GetActiveScene().buildIndex;
				}
			}
			
			if(SceneManager.GetActiveScene().buildIndex == 5 || SceneManager.GetActiveScene().buildIndex == 14
			   || SceneManager.GetActiveScene().buildIndex == 15) {
				
				if(plyr == 1) {
					if(transform.position != hospitalentrance1) {
						transform.position = hospitalentrance1;
						transform.eulerAngles = hospitalentranceRot;
					}
					reset1 = true;
				}
				if(plyr == 2) {
					if(transform.position != hospitalentrance2) {
						transform.position = hospitalentrance2;
						transform.eulerAngles = hospitalentranceRot;
					}
					reset2 = true;
				}
				if(plyr == 3) {
					if(transform.position != hospitalentrance3) {
						transform.position = hospitalentrance3;
						transform.eulerAngles = hospitalentranceRot;
					}
					reset3 = true;
				}
				if(plyr == 4) {
					if(transform.position != hospitalentrance4) {
						transform.position = hospitalentrance4;
						transform.eulerAngles = hospitalentranceRot;
					}
					reset4 = true;
				}
				
				if(MapChooser.player1Dead) reset1 = true;
				if(MapChooser.player2Dead) reset2 = true;
				if(MapChooser.player3Dead) reset3 = true;
				if(MapChooser.player4Dead) reset4 = true;
				
				if(reset1 == true
				   && reset2 == true
				   && reset3 == true
				   && reset4 == true) {
					
					currentscene = SceneManager.GetActiveScene().buildIndex;
				}
			}
			
			// Builds 6 to 9 each have a set of their own: shed, armory, bus and box.
			if(SceneManager.GetActiveScene().buildIndex == 6) {
				
				if(plyr == 1) {
					if(transform.position != shedentrance1) {
						transform.position = shedentrance1;
						transform.eulerAngles = shedentranceRot;
					}
					reset1 = true;
				}
				if(plyr == 2) {
					if(transform.position != shedentrance2) {
						transform.position = shedentrance2;
						transform.eulerAngles = shedentranceRot;
					}
					reset2 = true;
				}
				if(plyr == 3) {
					if(transform.position != shedentrance3) {
						transform.position = shedentrance3;
						transform.eulerAngles = shedentranceRot;
					}
					reset3 = true;
				}
				if(plyr == 4) {
					if(transform.position != shedentrance4) {
						transform.position = shedentrance4;
						transform.eulerAngles = shedentranceRot;
					}
					reset4 = true;
				}
				
				if(MapChooser.player1Dead) reset1 = true;
				if(MapChooser.player2Dead) reset2 = true;
				if(MapChooser.player3Dead) reset3 = true;
				if(MapChooser.player4Dead) reset4 = true;
				
				if(reset1 == true
				   && reset2 == true
				   && reset3 == true
				   && reset4 == true) {
					
					currentscene = SceneManager.GetActiveScene().buildIndex;
				}
			}
			
			if(SceneManager.GetActiveScene().buildIndex == 7) {
				
				if(plyr == 1) {
					if(transform.position != armoryentrance1) {
						transform.position = armoryentrance1;
						transform.eulerAngles = armoryentranceRot;
					}
					reset1 = true;
				}
				if(plyr == 2) {
					if(transform.position != armoryentrance2) {
						transform.position = armoryentrance2;
						transform.eulerAngles = armoryentranceRot;
					}
					reset2 = true;
				}
				if(plyr == 3) {
					if(transform.position != armoryentrance3) {
						transform.position = armoryentrance3;
						transform.eulerAngles = armoryentranceRot;
					}
					reset3 = true;
				}
				if(plyr == 4) {
					if(transform.position != armoryentrance4) {
						transform.position = armoryentrance4;
						transform.eulerAngles = armoryentranceRot;
					}
					reset4 = true;
				}
				
				if(MapChooser.player1Dead) reset1 = true;
				if(MapChooser.player2Dead) reset2 = true;
				if(MapChooser.player3Dead) reset3 = true;
				if(MapChooser.player4Dead) reset4 = true;
				
				if(reset1 == true
				   && reset2 == true
				   && reset3 == true
				   && reset4 == true) {
					
					currentscene = SceneManager.GetActiveScene().buildIndex;
				}
			}
			
			// Bus arrival spots form a 2x2 block instead of the row used by the other interiors.
			if(SceneManager.GetActiveScene().buildIndex == 8) {
				
				if(plyr == 1) {
					if(transform.position != busentrance1) {
						transform.position = busentrance1;
						transform.eulerAngles = busentranceRot;
					}
					reset1 = true;
				}
				if(plyr == 2) {
					if(transform.position != busentrance2) {
						transform.position = busentrance2;
						transform.eulerAngles = busentranceRot;
					}
					reset2 = true;
				}
				if(plyr == 3) {
					if(transform.position != busentrance3) {
						transform.position = busentrance3;
						transform.eulerAngles = busentranceRot;
					}
					reset3 = true;
				}
				if(plyr == 4) {
					if(transform.position != busentrance4) {
						transform.position = busentrance4;
						transform.eulerAngles = busentranceRot;
					}
					reset4 = true;
				}
				
				if(MapChooser.player1Dead) reset1 = true;
				if(MapChooser.player2Dead) reset2 = true;
				if(MapChooser.player3Dead) reset3 = true;
				if(MapChooser.player4Dead) reset4 = true;
				
				if(reset1 == true
				   && reset2 == true
				   && reset3 == true
				   && reset4 == true) {
					
					currentscene = SceneManager.GetActiveScene().buildIndex;
				}
			}
			
			if(SceneManager.GetActiveScene().buildIndex == 9) {
				
				if(plyr == 1) {
					if(transform.position != boxentrance1) {
						transform.position = boxentrance1;
						transform.eulerAngles = boxentranceRot;
					}
					reset1 = true;
				}
				if(plyr == 2) {
					if(transform.position != boxentrance2) {
						transform.position = boxentrance2;
						transform.eulerAngles = boxentranceRot;
					}
					reset2 = true;
				}
				if(plyr == 3) {
					if(transform.position != boxentrance3) {
						transform.position = boxentrance3;
						transform.eulerAngles = boxentranceRot;
					}
					reset3 = true;
				}
				if(plyr == 4) {
					if(transform.position != boxentrance4) {
						transform.position = boxentrance4;
						transform.eulerAngles = boxentranceRot;
					}
					reset4 = true;
				}
				
				if(MapChooser.player1Dead) reset1 = true;
				if(MapChooser.player2Dead) reset2 = true;
				if(MapChooser.player3Dead) reset3 = true;
				if(MapChooser.player4Dead) reset4 = true;
				
				if(reset1 == true
				   && reset2 == true
				   && reset3 == true
				   && reset4 == true) {
					
					currentscene = SceneManager.GetActiveScene().buildIndex;
				}
			}	
		}		
		else {
			
			// Once the current scene is reached, the flags are cleared every frame, so the next
			// scene change starts with every slot unplaced.
			reset1 = false;
			reset2 = false;
			reset3 = false;
			reset4 = false;
			
			// Records where this slot should appear in scene 2 after leaving the current location.
			// Example: while currentscene is 3, slot 1 stores world_caveentrance1 (1.5, 1, 45)
			// into worldPos1. On the next change to build 2, the mismatch path moves slot 1 there
			// with worldRot. For currentscene 2 or any index not listed, worldPos is left
			// unchanged.
			if(currentscene == 3 || currentscene == 10 || currentscene == 11) {
				if(plyr == 1) worldPos1 = world_caveentrance1;
				else if(plyr == 2) worldPos2 = world_caveentrance2;
				else if(plyr == 3) worldPos3 = world_caveentrance3;
				else if(plyr == 4) worldPos4 = world_caveentrance4;
			}
			// The crypt group (4, 12, 13) maps to the world_cryptentrance points.
			if(currentscene == 4 || currentscene == 12 || currentscene == 13) {
				if(plyr == 1) worldPos1 = world_cryptentrance1;
				else if(plyr == 2) worldPos2 = world_cryptentrance2;
				else if(plyr == 3) worldPos3 = world_cryptentrance3;
				else if(plyr == 4) worldPos4 = world_cryptentrance4;
			}
			// The hospital group (5, 14, 15) maps to the world_hospitalentrance points.
			if (currentscene == 5 || currentscene == 14 || currentscene == 15) {
				if(plyr == 1) worldPos1 = world_hospitalentrance1;
				else if(plyr == 2) worldPos2 = world_hospitalentrance2;
				else if(plyr == 3) worldPos3 = world_hospitalentrance3;
				else if(plyr == 4) worldPos4 = world_hospitalentrance4;
			}
			// Builds 6 to 9 each map to one world_ set of their own, below.
			if(currentscene == 6) {
				if(plyr == 1) worldPos1 = world_shedentrance1;
				else if(plyr == 2) worldPos2 = world_shedentrance2;
				else if(plyr == 3) worldPos3 = world_shedentrance3;
				else if(plyr == 4) worldPos4 = world_shedentrance4;
			}
			if(currentscene == 7) {
				if(plyr == 1) worldPos1 = world_armoryentrance1;
				else if(plyr == 2) worldPos2 = world_armoryentrance2;
				else if(plyr == 3) worldPos3 = world_armoryentrance3;
				else if(plyr == 4) worldPos4 = world_armoryentrance4;
			}
			if(currentscene == 8) {
				if(plyr == 1) worldPos1 = world_busentrance1;
				else if(plyr == 2) worldPos2 = world_busentrance2;
				else if(plyr == 3) worldPos3 = world_busentrance3;
				else if(plyr == 4) worldPos4 = world_busentrance4;
			}
			if(currentscene == 9) {
				if(plyr == 1) worldPos1 = world_boxentrance1;
				else if(plyr == 2) worldPos2 = world_boxentrance2;
				else if(plyr == 3) worldPos3 = world_boxentrance3;
				else if(plyr == 4) worldPos4 = world_boxentrance4;
			}
		}
	}


	/// <summary>
	/// Per-frame driver, and the order of calls matters. Restart and Pause see this frame's Start
	/// press before CharacterSel does, so a confirming Start press also toggles PauseScreen.paused.
	/// If CharacterSel destroys this object, Unity defers the destruction to the end of the frame,
	/// so Buttons and the rest still run once more.
	/// </summary>
	void Update() {

		// A slot object with no child transforms raises its slot's settings-box flag, which
		// enables CharacterSel's handling for that slot. A slot object that has children does not
		// set the flag here.
		if(transform.childCount == 0) {
			if(plyr == 1) {
				PlayerManager.p1SettingsBox = true;
			}
			if(plyr == 2) {
				PlayerManager.p2SettingsBox = true;
			}
			if(plyr == 3) {
				PlayerManager.p3SettingsBox = true;
			}
			if(plyr == 4) {
				PlayerManager.p4SettingsBox = true;
			}
		}

		// Rebinds when cs is missing or destroyed, relying on Unity's bool conversion treating
		// destroyed objects as false.
		if(!cs)
			ResetCS();
		
		// Angular velocity is cleared every frame so collisions do not leave the body spinning
		// between frames.
		if(GetComponent<Rigidbody>())
			GetComponent<Rigidbody>().angularVelocity = Vector3.zero;

		Restart();
		Pause();
		CharacterSel();
		Buttons();

		// Before the cutscene starts, every instance runs CutButtons; afterwards, per-slot
		// positioning runs instead.
		if(!Cutscene.started)
			CutButtons();
		else
			ResetPosition();
	}
	
	/// <summary>
	/// Pre-cutscene input path. Whatever plyr is, this instance's Rewired input is written into the
	/// slot-one statics, which Move also reads in this mode, and the camera is pointed at this
	/// transform. With several instances running, whichever runs last in a frame leaves its values
	/// and zoom target in place.
	/// </summary>
	void CutButtons() {
		
		CameraPan pan;
		// Looks up the Cameras object by name on every call, so it must exist while this path
		// runs.
		GameObject obj = GameObject.Find("Cameras");
		pan = obj.GetComponent<CameraPan> ();
		// The zoom switch is a shared static, while the zoom target is set on the found instance.
		CameraPan.zoom = true;
		pan.zoomtarget = transform;
		
		// INPUTS
		
		// PLAYER BUTTONS
		if(rewiredplayer.GetButtonDown("R1")) {
			p1R1 = true;
		}
		if(rewiredplayer.GetButtonUp("R1")) {
			p1R1 = false;
		}
		
		if(rewiredplayer.GetButtonDown("R2")) {
			p1R2 = true;
		}
		if(rewiredplayer.GetButtonUp("R2")) {
			p1R2 = false;
		}
		
		if(rewiredplayer.GetButtonDown("L1")) {
			p1L1 = true;
		}
		if(rewiredplayer.GetButtonUp("L1")) {
			p1L1 = false;
		}
		
		if(rewiredplayer.GetButtonDown("L2")) {
			p1L2 = true;
		}
		if(rewiredplayer.GetButtonUp("L2")) {
			p1L2 = false;
		}
		
		if(rewiredplayer.GetButtonDown("L3")) {
			p1L3 = true;
		}
		if(rewiredplayer.GetButtonUp("L3")) {
			p1L3 = false;
		}
		
		if(rewiredplayer.GetButtonDown("R3")) {
			p1R3 = true;
		}
		if(rewiredplayer.GetButtonUp("R3")) {
			p1R3 = false;
		}
		
		if(rewiredplayer.GetButtonDown("X")) {
			p1X = true;
		}
		if(rewiredplayer.GetButtonUp("X")) {
			p1X = false;
		}
		
		if(rewiredplayer.GetButtonDown("Square")) {
			p1Square = true;
		}
		if(rewiredplayer.GetButtonUp("Square")) {
			p1Square = false;
		}
		
		if(rewiredplayer.GetButtonDown("Triangle")) {
			p1Triangle = true;
		}
		if(rewiredplayer.GetButtonUp("Triangle")) {
			p1Triangle = false;
		}
		
		if(rewiredplayer.GetButtonDown("Circle")) {
			p1Circle = true;
		}
		if(rewiredplayer.GetButtonUp("Circle")) {
			p1Circle = false;
		}
		
		// This path has no Select or Pad handling, so those flags keep whatever value they had.
		if(rewiredplayer.GetButtonDown("Start")) {
			p1Start = true;
		}
		if(rewiredplayer.GetButtonUp("Start")) {
			p1Start = false;
		}
		
		// Axes are copied as Rewired reports them, with no threshold applied here.
		p1LeftStickX = rewiredplayer.GetAxis("Horizontal");
		p1LeftStickY = rewiredplayer.GetAxis("Vertical");
		
		p1RightStickX = rewiredplayer.GetAxis("RHorizontal");
		p1RightStickY = rewiredplayer.GetAxis("RVertical");
		
	}
	
	
	/// <summary>
	/// Per-slot input capture. It runs every frame, alongside CutButtons before the cutscene
	/// starts, and plyr picks which static group is written. Move overwrites plyr with its player
	/// argument, so a Move caller changes which group this instance fills from then on.
	/// </summary>
	void Buttons() {

		// PLAYER ONE

		if(plyr == 1) {
			// Each button uses the same press-sets and release-clears latch as CutButtons.
			if(rewiredplayer.GetButtonDown("R1")) {
				p1R1 = true;
			}
			if(rewiredplayer.GetButtonUp("R1")) {
				p1R1 = false;
			}
			
			if(rewiredplayer.GetButtonDown("R2")) {
				p1R2 = true;
			}
			if(rewiredplayer.GetButtonUp("R2")) {
				p1R2 = false;
			}
			
			if(rewiredplayer.GetButtonDown("L1")) {
				p1L1 = true;
			}
			if(rewiredplayer.GetButtonUp("L1")) {
				p1L1 = false;
			}
			
			if(rewiredplayer.GetButtonDown("L2")) {
				p1L2 = true;
			}
			if(rewiredplayer.GetButtonUp("L2")) {
				p1L2 = false;
			}
			
			if(rewiredplayer.GetButtonDown("L3")) {
				p1L3 = true;
			}
			if(rewiredplayer.GetButtonUp("L3")) {
				p1L3 = false;
			}
			
			if(rewiredplayer.GetButtonDown("R3")) {
				p1R3 = true;
			}
			if(rewiredplayer.GetButtonUp("R3")) {
				p1R3 = false;
			}
			
			if(rewiredplayer.GetButtonDown("X")) {
				p1X = true;
			}
			if(rewiredplayer.GetButtonUp("X")) {
				p1X = false;
			}
			
			if(rewiredplayer.GetButtonDown("Square")) {
				p1Square = true;
			}
			if(rewiredplayer.GetButtonUp("Square")) {
				p1Square = false;
			}
			
			if(rewiredplayer.GetButtonDown("Triangle")) {
				p1Triangle = true;
			}
			if(rewiredplayer.GetButtonUp("Triangle")) {
				p1Triangle = false;
			}
			
			if(rewiredplayer.GetButtonDown("Circle")) {
				p1Circle = true;
			}
			if(rewiredplayer.GetButtonUp("Circle")) {
				p1Circle = false;
			}
			
			if(rewiredplayer.GetButtonDown("Start")) {
				p1Start = true;
			}
			if(rewiredplayer.GetButtonUp("Start")) {
				p1Start = false;
			}
			
			// The Select action is stored in the Pad flag, not in the Select flag.
			if(rewiredplayer.GetButtonDown("Select")) {
				p1Pad = true;
			}
			if(rewiredplayer.GetButtonUp("Select")) {
				p1Pad = false;
			}
			
			// Both sticks are sampled every frame for this slot, with no threshold applied.
			p1LeftStickX = rewiredplayer.GetAxis("Horizontal");
			p1LeftStickY = rewiredplayer.GetAxis("Vertical");
			
			p1RightStickX = rewiredplayer.GetAxis("RHorizontal");
			p1RightStickY = rewiredplayer.GetAxis("RVertical");
		}
		
		// PLAYER TWO
		if(plyr == 2) {
			// Slot two is captured the same way into the p2 fields.
			if(rewiredplayer.GetButtonDown("R1")) {
				p2R1 = true;
			}
			if(rewiredplayer.GetButtonUp("R1")) {
				p2R1 = false;
			}
			
			if(rewiredplayer.GetButtonDown("R2")) {
				p2R2 = true;
			}
			if(rewiredplayer.GetButtonUp("R2")) {
				p2R2 = false;
			}
			
			if(rewiredplayer.GetButtonDown("L1")) {
				p2L1 = true;
			}
			if(rewiredplayer.GetButtonUp("L1")) {
				p2L1 = false;
			}
			
			if(rewiredplayer.GetButtonDown("L2")) {
				p2L2 = true;
			}
			if(rewiredplayer.GetButtonUp("L2")) {
				p2L2 = false;
			}
			
			if(rewiredplayer.GetButtonDown("L3")) {
				p2L3 = true;
			}
			if(rewiredplayer.GetButtonUp("L3")) {
				p2L3 = false;
			}
			
			if(rewiredplayer.GetButtonDown("R3")) {
				p2R3 = true;
			}
			if(rewiredplayer.GetButtonUp("R3")) {
				p2R3 = false;
			}

			if(rewiredplayer.GetButtonDown("X")) {
				p2X = true;
			}
			if(rewiredplayer.GetButtonUp("X")) {
				p2X = false;
			}
			
			if(rewiredplayer.GetButtonDown("Square")) {
				p2Square = true;
			}
			if(rewiredplayer.GetButtonUp("Square")) {
				p2Square = false;
			}

			if(rewiredplayer.GetButtonDown("Triangle")) {
				p2Triangle = true;
			}
			if(rewiredplayer.GetButtonUp("Triangle")) {
				p2Triangle = false;
			}

			if(rewiredplayer.GetButtonDown("Circle")) {
				p2Circle = true;
			}
			if(rewiredplayer.GetButtonUp("Circle")) {
				p2Circle = false;
			}
			
			if(rewiredplayer.GetButtonDown("Start")) {
				p2Start = true;
			}
			if(rewiredplayer.GetButtonUp("Start")) {
				p2Start = false;
			}

			if(rewiredplayer.GetButtonDown("Select")) {
				p2Pad = true;
			}
			if(rewiredplayer.GetButtonUp("Select")) {
				p2Pad = false;
			}
			
			p2LeftStickX = rewiredplayer.GetAxis("Horizontal");
			p2LeftStickY = rewiredplayer.GetAxis("Vertical");
			
			p2RightStickX = rewiredplayer.GetAxis("RHorizontal");
			p2RightStickY = rewiredplayer.GetAxis("RVertical");
		}
		
		// PLAYER THREE
		if(plyr == 3) {
			// Slot three is captured into the p3 fields.
			if(rewiredplayer.GetButtonDown("R1")) {
				p3R1 = true;
			}
			if(rewiredplayer.GetButtonUp("R1")) {
				p3R1 = false;
			}
			
			if(rewiredplayer.GetButtonDown("R2")) {
				p3R2 = true;
			}
			if(rewiredplayer.GetButtonUp("R2")) {
				p3R2 = false;
			}
			
			if(rewiredplayer.GetButtonDown("L1")) {
				p3L1 = true;
			}
			if(rewiredplayer.GetButtonUp("L1")) {
				p3L1 = false;
			}
			
			if(rewiredplayer.GetButtonDown("L2")) {
				p3L2 = true;
			}
			if(rewiredplayer.GetButtonUp("L2")) {
				p3L2 = false;
			}
			
			if(rewiredplayer.GetButtonDown("L3")) {
				p3L3 = true;
			}
			if(rewiredplayer.GetButtonUp("L3")) {
				p3L3 = false;
			}
			
			if(rewiredplayer.GetButtonDown("R3")) {
				p3R3 = true;
			}
			if(rewiredplayer.GetButtonUp("R3")) {
				p3R3 = false;
			}

			if(rewiredplayer.GetButtonDown("X")) {
				p3X = true;
			}
			if(rewiredplayer.GetButtonUp("X")) {
				p3X = false;
			}
			
			if(rewiredplayer.GetButtonDown("Square")) {
				p3Square = true;
			}
			if(rewiredplayer.GetButtonUp("Square")) {
				p3Square = false;
			}

			if(rewiredplayer.GetButtonDown("Triangle")) {
				p3Triangle = true;
			}
			if(rewiredplayer.GetButtonUp("Triangle")) {
				p3Triangle = false;
			}

			if(rewiredplayer.GetButtonDown("Circle")) {
				p3Circle = true;
			}
			if(rewiredplayer.GetButtonUp("Circle")) {
				p3Circle = false;
			}
			
			if(rewiredplayer.GetButtonDown("Start")) {
				p3Start = true;
			}
			if(rewiredplayer.GetButtonUp("Start")) {
				p3Start = false;
			}

			if(rewiredplayer.GetButtonDown("Select")) {
				p3Pad = true;
			}
			if(rewiredplayer.GetButtonUp("Select")) {
				p3Pad = false;
			}
			
			p3LeftStickX = rewiredplayer.GetAxis("Horizontal");
			p3LeftStickY = rewiredplayer.GetAxis("Vertical");
			
			p3RightStickX = rewiredplayer.GetAxis("RHorizontal");
			p3RightStickY = rewiredplayer.GetAxis("RVertical");
		}
		
		// PLAYER FOUR
		if(plyr == 4) {
			// Slot four is captured into the p4 fields.
			if(rewiredplayer.GetButtonDown("R1")) {
				p4R1 = true;
			}
			if(rewiredplayer.GetButtonUp("R1")) {
				p4R1 = false;
			}
			
			if(rewiredplayer.GetButtonDown("R2")) {
				p4R2 = true;
			}
			if(rewiredplayer.GetButtonUp("R2")) {
				p4R2 = false;
			}
			
			if(rewiredplayer.GetButtonDown("L1")) {
				p4L1 = true;
			}
			if(rewiredplayer.GetButtonUp("L1")) {
				p4L1 = false;
			}
			
			if(rewiredplayer.GetButtonDown("L2")) {
				p4L2 = true;
			}
			if(rewiredplayer.GetButtonUp("L2")) {
				p4L2 = false;
			}
			
			if(rewiredplayer.GetButtonDown("L3")) {
				p4L3 = true;
			}
			if(rewiredplayer.GetButtonUp("L3")) {
				p4L3 = false;
			}
			
			if(rewiredplayer.GetButtonDown("R3")) {
				p4R3 = true;
			}
			if(rewiredplayer.GetButtonUp("R3")) {
				p4R3 = false;
			}

			if(rewiredplayer.GetButtonDown("X")) {
				p4X = true;
			}
			if(rewiredplayer.GetButtonUp("X")) {
				p4X = false;
			}
			
			if(rewiredplayer.GetButtonDown("Square")) {
				p4Square = true;
			}
			if(rewiredplayer.GetButtonUp("Square")) {
				p4Square = false;
			}

			if(rewiredplayer.GetButtonDown("Triangle")) {
				p4Triangle = true;
			}
			if(rewiredplayer.GetButtonUp("Triangle")) {
				p4Triangle = false;
			}

			if(rewiredplayer.GetButtonDown("Circle")) {
				p4Circle = true;
			}
			if(rewiredplayer.GetButtonUp("Circle")) {
				p4Circle = false;
			}
			
			if(rewiredplayer.GetButtonDown("Start")) {
				p4Start = true;
			}
			if(rewiredplayer.GetButtonUp("Start")) {
				p4Start = false;
			}
			
			if(rewiredplayer.GetButtonDown("Select")) {
				p4Pad = true;
			}
			if(rewiredplayer.GetButtonUp("Select")) {
				p4Pad = false;
			}
			
			p4LeftStickX = rewiredplayer.GetAxis("Horizontal");
			p4LeftStickY = rewiredplayer.GetAxis("Vertical");
			
			p4RightStickX = rewiredplayer.GetAxis("RHorizontal");
			p4RightStickY = rewiredplayer.GetAxis("RVertical");
		}
	}
	
	/// <summary>
	/// Replaces this placeholder with the prefab selected by PlayerManager.playerOne. The clone
	/// takes over the placeholder's name, parent, pm and playerId. The controller then rumbles and
	/// gets the slot colour, and the placeholder is destroyed.
	/// </summary>
	void CreatePlayerOne() {
		// Copies the position component by component, so the clone appears exactly where the
		// placeholder stands, with the placeholder's rotation.
		Vector3 pos = new Vector3(transform.position.x,
		                          transform.position.y, transform.position.z);
		GameObject clone;
		clone = Instantiate(characters[PlayerManager.playerOne], pos, transform.rotation) as GameObject;
		// The name copy is required: Start branches on gameObject.name, and Unity's default clone
		// name, with "(Clone)" appended, would match no branch.
		clone.name = transform.name;
		// Reparenting keeps the clone under the same parent as the placeholder.
		clone.transform.parent = transform.parent;
		Players plyr = clone.GetComponent<Players>();
		// The prefab must carry both Players and Death components, because pm is set on both.
		Death dth = clone.GetComponent<Death>();
		dth.pm = pm;
		plyr.pm = pm;

		// Carrying playerId over makes the clone classify the same joystick in its own Start.
		plyr.playerId = playerId;
		// Only slot one's spawn sets TutorialQuest.joined.
		TutorialQuest.joined = true;

		// VIBRATION AND COLOR
		
		int motorIndex = 0; // single motor
		float motorLevel = 1.0f; // 100% power
		float duration = 0.25f; // 250 milliseconds
		// Rumble and colour go through this placeholder's rewiredplayer. The clone binds its own
		// Rewired player from its name in Start.
		rewiredplayer.SetVibration(motorIndex, motorLevel, duration);
		
		// Slot one's colour; each slot passes different RGBA values with the same 0.5 alpha.
		SetLightBarColor(rewiredplayer, new Color(0.0f, 1.0f, 0.25f, 0.5f));

		// Unity destroys the placeholder at the end of the frame, so the remainder of this frame's
		// Update still runs on it.
		Destroy(gameObject);
	}
	
	/// <summary>
	/// Slot two's version of the same swap. It indexes characters with PlayerManager.playerTwo and
	/// does not touch TutorialQuest.
	/// </summary>
	void CreatePlayerTwo() {
		Vector3 pos = new Vector3(transform.position.x,
		                          transform.position.y, transform.position.z);
		GameObject clone;
		clone = Instantiate(characters[PlayerManager.playerTwo], pos, transform.rotation) as GameObject;
		clone.name = transform.name;
		clone.transform.parent = transform.parent;
		Players plyr = clone.GetComponent<Players>();
		Death dth = clone.GetComponent<Death>();
		dth.pm = pm;
		plyr.pm = pm;
		
		plyr.playerId = playerId;

		// VIBRATION AND COLOR
		
		int motorIndex = 0; // single motor
		float motorLevel = 1.0f; // 100% power
		float duration = 0.25f; // 250 milliseconds
		rewiredplayer.SetVibration(motorIndex, motorLevel, duration);
		
		SetLightBarColor(rewiredplayer, new Color(1.0f, 0.25f, 0.0f, 0.5f));

		Destroy(gameObject);
	}

	/// <summary>
	/// Slot three's version, indexed by PlayerManager.playerThree.
	/// </summary>
	void CreatePlayerThree() {
		Vector3 pos = new Vector3(transform.position.x,
		                          transform.position.y, transform.position.z);
		GameObject clone;
		clone = Instantiate(characters[PlayerManager.playerThree], pos, transform.rotation) as GameObject;
		clone.name = transform.name;
		clone.transform.parent = transform.parent;
		Players plyr = clone.GetComponent<Players>();
		Death dth = clone.GetComponent<Death>();
		dth.pm = pm;
		plyr.pm = pm;
		
		plyr.playerId = playerId;
		
		// VIBRATION AND COLOR
		
		int motorIndex = 0; // single motor
		float motorLevel = 1.0f; // 100% power
		float duration = 0.25f; // 250 milliseconds
		rewiredplayer.SetVibration(motorIndex, motorLevel, duration);
		
		SetLightBarColor(rewiredplayer, new Color(0.0f, 0.25f, 1.0f, 0.5f));
		
		Destroy(gameObject);
	}

	/// <summary>
	/// Slot four's version, indexed by PlayerManager.playerFour.
	/// </summary>
	void CreatePlayerFour() {
		Vector3 pos = new Vector3(transform.position.x,
		                          transform.position.y, transform.position.z);
		GameObject clone;
		clone = Instantiate(characters[PlayerManager.playerFour], pos, transform.rotation) as GameObject;
		clone.name = transform.name;
		clone.transform.parent = transform.parent;
		Players plyr = clone.GetComponent<Players>();
		Death dth = clone.GetComponent<Death>();
		dth.pm = pm;
		plyr.pm = pm;
		
		plyr.playerId = playerId;
		
		// VIBRATION AND COLOR
		
		int motorIndex = 0; // single motor
		float motorLevel = 1.0f; // 100% power
		float duration = 0.25f; // 250 milliseconds
		rewiredplayer.SetVibration(motorIndex, motorLevel, duration);
		
		SetLightBarColor(rewiredplayer, new Color(0.25f, 1.0f, 0.0f, 0.5f));

		Destroy(gameObject);
	}

	/// <summary>
	/// Selection handling for a slot whose settings box is open. Confirm (X, Start or Select) calls
	/// cs.ChooseAvailable and, if any prefabs are assigned, spawns the character. Circle or
	/// Triangle cancels: it closes the box, destroys this object and marks the slot dead in
	/// MapChooser. The left stick steps cs.chosen horizontally and cycles the slot's skin
	/// vertically, one step per push.
	/// </summary>
	void CharacterSel() {

		// ONE ASSIGNED
		if(plyr == 1 && PlayerManager.p1SettingsBox) {
			
			// ChooseAvailable is called even when characters is empty; only the spawn is skipped
			// in that case.
			if(rewiredplayer.GetButtonDown("X") || rewiredplayer.GetButtonDown("Start") ||
			   rewiredplayer.GetButtonDown("Select")) {
				cs.ChooseAvailable();
				if(characters.Length > 0) CreatePlayerOne();
			}
			// Marking the slot dead lets ResetPosition count it as placed. Closing the box stops
			// this block from running for the slot on later frames.
			if(rewiredplayer.GetButtonDown("Circle") || rewiredplayer.GetButtonDown("Triangle")) {
				PlayerManager.p1SettingsBox = false;
				p1Triangle = false;
				Destroy(gameObject);
				MapChooser.player1Dead = true;
			}
			
			
			// DPAD RIGHT
			
			if(rewiredplayer.GetAxis("Horizontal") == 0 && cs.moved) {
				cs.moved = false;
			}
			if(rewiredplayer.GetAxis("Vertical") == 0 && cs.changed) {
				cs.changed = false;
			}
			
			// Moving right wraps from maxCharacters to 0, so the range is 0 to maxCharacters
			// inclusive. Example: with maxCharacters 11 and chosen 11, a push right gives 0 and
			// leaves cs.left unchanged. From chosen 4, a push right gives 5 and sets cs.left
			// false.
			if(rewiredplayer.GetAxis("Horizontal") > 0.25f && !cs.moved) {
				if(cs.chosen >= cs.maxCharacters) 
					cs.chosen = 0;
				else {
					cs.chosen += 1;
					cs.left = false;
				}
				cs.moved = true;
			}
			
			// Up steps the skin 0 to 1 to 2 to 3 and back to 0. Down, below, runs 3 to 2 to 1 to 0
			// and back to 3. Both directions share cs.changed, so each push gives one step.
			if(rewiredplayer.GetAxis("Vertical") > 0.25f && !cs.changed) {
				if(p1Skin >= 3)
					p1Skin = 0;
				else p1Skin++;

				cs.changed = true;
			}
			
			if(rewiredplayer.GetAxis("Vertical") < -0.25f && !cs.changed) {
				if(p1Skin <= 0)
					p1Skin = 3;
				else p1Skin--;
				
				cs.changed = true;
			}
			
			
			// DPAD LEFT
			
			if(rewiredplayer.GetAxis("Horizontal") < -0.25f && !cs.moved) {
				if(cs.chosen <= 0) 
					cs.chosen = cs.maxCharacters;
				else {
					cs.chosen -= 1;
					cs.left = true;
				}
				cs.moved = true;
			}
		}
		
		// TWO ASSIGNED
		if(plyr == 2 && PlayerManager.p2SettingsBox) {
			
			if(rewiredplayer.GetButtonDown("X") || rewiredplayer.GetButtonDown("Start") ||
			   rewiredplayer.GetButtonDown("Select")) {
				cs.ChooseAvailable();
				if(characters.Length > 0) CreatePlayerTwo();
			}
			if(rewiredplayer.GetButtonDown("Circle") || rewiredplayer.GetButtonDown("Triangle")) {
				PlayerManager.p2SettingsBox = false;
				p2Triangle = false;
				Destroy(gameObject);
				MapChooser.player2Dead = true;
			}
			
			// DPAD RIGHT
			
			if(rewiredplayer.GetAxis("Horizontal") == 0) {
				cs.moved = false;
			}
			if(rewiredplayer.GetAxis("Vertical") == 0) {
				cs.changed = false;
			}
			
			if(rewiredplayer.GetAxis("Horizontal") > 0.25f && !cs.moved) {
				if(cs.chosen >= cs.maxCharacters) 
					cs.chosen = 0;
				else {
					cs.chosen += 1;
					cs.left = false;
				}
				cs.moved = true;
			}
			
			if(rewiredplayer.GetAxis("Vertical") > 0.25f && !cs.changed) {
				if(p2Skin >= 3)
					p2Skin = 0;
				else p2Skin++;

				cs.changed = true;
			}
			
			if(rewiredplayer.GetAxis("Vertical") < -0.25f && !cs.changed) {
				if(p2Skin <= 0)
					p2Skin = 3;
				else p2Skin--;

				cs.changed = true;
			}
			
			// DPAD LEFT
			
			if(rewiredplayer.GetAxis("Horizontal") < -0.25f && !cs.moved) {
				if(cs.chosen <= 0) 
					cs.chosen = cs.maxCharacters;
				else {
					cs.chosen -= 1;
					cs.left = true;
				}
				cs.moved = true;
			}
		}
		
		// THREE ASSIGNED
		if(plyr == 3 && PlayerManager.p3SettingsBox) {
			
			if(rewiredplayer.GetButtonDown("X") || rewiredplayer.GetButtonDown("Start") ||
			   rewiredplayer.GetButtonDown("Select")) {
				cs.ChooseAvailable();
				if(characters.Length > 0) CreatePlayerThree();
			}
			if(rewiredplayer.GetButtonDown("Circle") || rewiredplayer.GetButtonDown("Triangle")) {
				PlayerManager.p3SettingsBox = false;
				p3Triangle = false;
				Destroy(gameObject);
				MapChooser.player3Dead = true;
			}
			
			
			// DPAD RIGHT
			
			if(rewiredplayer.GetAxis("Horizontal") == 0 && cs.moved) {
				cs.moved = false;
			}
			if(rewiredplayer.GetAxis("Vertical") == 0 && cs.changed) {
				cs.changed = false;
			}
			
			if(rewiredplayer.GetAxis("Horizontal") > 0.25f && !cs.moved) {
				if(cs.chosen >= cs.maxCharacters) 
					cs.chosen = 0;
				else {
					cs.chosen += 1;
					cs.left = false;
				}
				cs.moved = true;
			}
			
			if(rewiredplayer.GetAxis("Vertical") > 0.25f && !cs.changed) {
				if(p3Skin >= 3)
					p3Skin = 0;
				else p3Skin++;

				cs.changed = true;
			}
			
			if(rewiredplayer.GetAxis("Vertical") < -0.25f && !cs.changed) {
				if(p3Skin <= 0)
					p3Skin = 3;
				else p3Skin--;
				
				cs.changed = true;
			}
			
			// DPAD LEFT
			
			if(rewiredplayer.GetAxis("Horizontal") < -0.25f && !cs.moved) {
				if(cs.chosen <= 0) 
					cs.chosen = cs.maxCharacters;
				else {
					cs.chosen -= 1;
					cs.left = true;
				}
				cs.moved = true;
			}
		}
		
		// FOUR ASSIGNED
		if(plyr == 4 && PlayerManager.p4SettingsBox) {
			
			if(rewiredplayer.GetButtonDown("X") || rewiredplayer.GetButtonDown("Start") ||
			   rewiredplayer.GetButtonDown("Select")) {
				cs.ChooseAvailable();
				if(characters.Length > 0) CreatePlayerFour();
			}
			if(rewiredplayer.GetButtonDown("Circle") || rewiredplayer.GetButtonDown("Triangle")) {
				PlayerManager.p4SettingsBox = false;
				p4Triangle = false;
				Destroy(gameObject);
				MapChooser.player4Dead = true;
			}
			
			
			// DPAD RIGHT
			
			if(rewiredplayer.GetAxis("Horizontal") == 0 && cs.moved) {
				cs.moved = false;
			}
			if(rewiredplayer.GetAxis("Vertical") == 0 && cs.changed) {
				cs.changed = false;
			}
			
			if(rewiredplayer.GetAxis("Horizontal") > 0.25f && !cs.moved) {
				if(cs.chosen >= cs.maxCharacters) 
					cs.chosen = 0;
				else {
					cs.chosen += 1;
					cs.left = false;
				}
				cs.moved = true;
			}
			
			if(rewiredplayer.GetAxis("Vertical") > 0.25f && !cs.changed) {
				if(p4Skin >= 3)
					p4Skin = 0;
				else p4Skin++;

				cs.changed = true;
			}
			
			if(rewiredplayer.GetAxis("Vertical") < -0.25f && !cs.changed) {
				if(p4Skin <= 0)
					p4Skin = 3;
				else p4Skin--;

				cs.changed = true;
			}
			
			// DPAD LEFT
			
			if(rewiredplayer.GetAxis("Horizontal") < -0.25f && !cs.moved) {
				if(cs.chosen <= 0) 
					cs.chosen = cs.maxCharacters;
				else {
					cs.chosen -= 1;
					cs.left = true;
				}
				cs.moved = true;
			}
		}
	}
	
	/// <summary>
	/// Any player's Start toggles the shared pause flag. The instance whose Start opened the pause
	/// records itself as the pausing player.
	/// </summary>
	void Pause() {
		// Each instance checks its own Rewired player, so Start presses from two players on the
		// same frame toggle the flag twice and cancel out.
		if(rewiredplayer.GetButtonDown("Start")) {
			PauseScreen.paused = !PauseScreen.paused;
		}
		
		// This is tested after the toggle, so only a press that turned pausing on records the
		// player. A press that unpauses leaves PauseScreen.player as it was.
		if(PauseScreen.paused && rewiredplayer.GetButtonDown("Start")) {
			if(plyr == 1)
				PauseScreen.player = 1;
			else if(plyr == 2)
				PauseScreen.player = 2;
			else if(plyr == 3)
				PauseScreen.player = 3;
			else if(plyr == 4)
				PauseScreen.player = 4;
		}
	}
	
	/// <summary>
	/// Full game reset: requests scene 0 and puts static state across many scripts back to starting
	/// values, which would otherwise carry over because statics outlive scene loads.
	/// SceneManager.LoadScene completes on a later frame, so all of these writes land before the
	/// new scene's objects start. This class's own statics, such as currentscene, worldPos1 to
	/// worldPos4, the reset flags and the skins, keep their values. Unity also calls a
	/// MonoBehaviour method named Reset in the editor when the component is added or reset from the
	/// Inspector.
	/// </summary>
	void Reset() {
		
		SceneManager.LoadScene(0);
		
		// TIME AND PAUSE
		
		Time.timeScale = 1;
		
		PauseScreen.paused = false;
		
		// RESET ENEMIES
		
		SpawnZom.reset = false;

		NPCController2.active1 = false;
		NPCController2.active2 = false;
		NPCController2.active3 = false;
		NPCController2.active4 = false;
		NPCController2.active5 = false;
		NPCController2.active6 = false;
		NPCController2.active7 = false;

		Store.active = false;
		
		// MOBS
		
		Abomination.reset = false;			
		Cannibal.reset = false;
		DeadZombie.reset = false;
		Incubator.reset = false;
		Screecher.reset = false;
		Zombie.reset = false;
		ZombieController.reset = false;
		
		// COLOR AND AUDIO SETTINGS
		
		PlaySound.volume = 0;

		Dog.started = false;
		
		// CAMERA
		
		CameraPan.reset = false;
		CameraPan.zoom = false;
		
		// CAR
		
		Car.currentPos = new Vector3(-73.51f, 0.422f, -49.67f);
		Car.currentRot = new Vector3(0, 24.14f, 0);
		Car.driver = 0;
		Car.gas = 0;
		Car.npcincar1 = false;
		Car.npcincar2 = false;
		Car.npcincar3 = false;
		Car.npcincar4 = false;
		Car.npcincar5 = false;
		Car.npcincar6 = false;
		Car.npcincar7 = false;
		
		// CHEATS
		
		Cheats.invulnerable = false;
		Cheats.bigbullets = false;
		Cheats.bighead = false;
		
		// GAS

		Gas.res1 = false;
		Gas.res2 = false;
		Gas.res3 = false;
		Gas.res4 = false;
		
		// GAME
		
		Game.time = 0f;
		Game.newGame = false;
		Game.saveA = false;
		Game.saveB = false;
		Game.saveC = false;
		
		// GET BEHIND
		
		TheEnd.fin = false;
		
		// TITLE MENU
		
		TitleMenu.option = 0;
		
		// LABELS
		
		Labels.reset = false;
		
		// MAP CHOOSER

		MapChooser.neededPlayers = 0;

		// All four slots start marked dead, so ResetPosition treats each one as placed until
		// something clears these flags.
		MapChooser.player1Dead = true;
		MapChooser.player2Dead = true;
		MapChooser.player3Dead = true;
		MapChooser.player4Dead = true;

		MapChooser.loading = false;

		MapManager.currentscene = 0;
		MapManager.worldPos = 0;
		MapManager.currentMap = 0;
		MapManager.targetMap = 0;
		MapManager.started = false;

		ResetBlood.reset = false;
		
		// SURVIVOR SELECT
		
		CharacterSelect.survivor = true;
		CharacterSelect.sheriff = false;
		CharacterSelect.farmer = false;
		CharacterSelect.counselor = false;
		CharacterSelect.drunk = false;
		CharacterSelect.housewife = false;
		CharacterSelect.jock = false;
		CharacterSelect.nurse = false;
		CharacterSelect.girlscout = false;
		CharacterSelect.gravedigger = false;
		CharacterSelect.mountainman = false;
		CharacterSelect.grimkey = false;
		
		CharacterSelect.survivorDead = false;
		CharacterSelect.sheriffDead = false;
		CharacterSelect.farmerDead = false;
		CharacterSelect.counselorDead = false;
		CharacterSelect.drunkDead = false;
		CharacterSelect.housewifeDead = false;
		CharacterSelect.jockDead = false;
		CharacterSelect.nurseDead = false;
		CharacterSelect.girlscoutDead = false;
		CharacterSelect.gravediggerDead = false;
		CharacterSelect.mountainmanDead = false;
		CharacterSelect.grimkeyDead = false;
		
		// PLAYER MANAGER
		
		PlayerManager.players = 0;
		PlayerManager.chosenOne = 0;
		
		PlayerManager.nextHand = 4;
		
		// Every slot's character index returns to 1, so CreatePlayerN will instantiate
		// characters[1] unless selection changes the index first.
		PlayerManager.playerOne = 1;
		PlayerManager.playerTwo = 1;
		PlayerManager.playerThree = 1;
		PlayerManager.playerFour = 1;
		PlayerManager.spawnPoint = 0;
		
		PlayerManager.currentOne = 1;
		PlayerManager.currentTwo = 1;
		PlayerManager.currentThree = 1;
		PlayerManager.currentFour = 1;
		
		// Settings boxes are closed for all slots. Update reopens one only for a slot object with
		// no children.
		PlayerManager.p1SettingsBox = false;
		PlayerManager.p2SettingsBox = false;
		PlayerManager.p3SettingsBox = false;
		PlayerManager.p4SettingsBox = false;
		
		PlayerManager.p1Build = false;
		PlayerManager.p2Build = false;
		PlayerManager.p3Build = false;
		PlayerManager.p4Build = false;
		PlayerManager.p1Stats = false;
		PlayerManager.p2Stats = false;
		PlayerManager.p3Stats = false;
		PlayerManager.p4Stats = false;
		
		PlayerManager.reset = false;

		PlayerManager.playersactive = 0;
		
		// QUESTS

		CounselorQuest.started = false;
		CounselorQuest.objective = 0;
		CounselorQuest.wood = 0;
		CounselorQuest.mushrooms = 0;
		CounselorQuest.taken = false;
		CounselorQuest.kids = 0;
		CounselorQuest.failed = false;
		CounselorQuest.allsaved = false;
		
		DrunkQuest.objective = 0;
		DrunkQuest.started = false;
		DrunkQuest.pizza = 0;
		DrunkQuest.bottles = 0;
		DrunkQuest.gas = false;
		
		FarmerQuest.started = false;
		FarmerQuest.objective = 0;
		FarmerQuest.fence = false;
		FarmerQuest.zombies = 0;
		FarmerQuest.corns = 0;
		FarmerQuest.harvest = false;
		
		SheriffQuest.objective = 0;
		SheriffQuest.badge = false;
		SheriffQuest.donuts = 0;
		SheriffQuest.started = false;
		SheriffQuest.tower = false;
		
		// RESET UNLOCKABLES
		
		DoorSeal.open = false;
		Monolith.endgame = false;
		Shards.cave = false;
		Shards.crypt = false;
		Shards.hospital = false;
		Coffin.coffinplaced = false;
		
		// RESOURCES
		
		PlayerResources.player1resource = 0;
		PlayerResources.player1rawfood = 0;
		PlayerResources.player1food = 0;
		PlayerResources.player1loadedbullet = 0;
		PlayerResources.player1maxbullet = 0;
		PlayerResources.player1health = 0;
		PlayerResources.player1level = 0;
		
		PlayerResources.player2resource = 0;
		PlayerResources.player2rawfood = 0;
		PlayerResources.player2food = 0;
		PlayerResources.player2loadedbullet = 0;
		PlayerResources.player2maxbullet = 0;
		PlayerResources.player2health = 0;
		PlayerResources.player2level = 0;
		
		PlayerResources.player3resource = 0;
		PlayerResources.player3rawfood = 0;
		PlayerResources.player3food = 0;
		PlayerResources.player3loadedbullet = 0;
		PlayerResources.player3maxbullet = 0;
		PlayerResources.player3health = 0;
		PlayerResources.player3level = 0;
		
		PlayerResources.player4resource = 0;
		PlayerResources.player4rawfood = 0;
		PlayerResources.player4food = 0;
		PlayerResources.player4loadedbullet = 0;
		PlayerResources.player4maxbullet = 0;
		PlayerResources.player4health = 0;
		PlayerResources.player4level = 0;
		
		PlayerResources.bones = 0;
		
		// RESET CUTSCENE
		
		Cutscene.started = false;
		
		// TUTORIAL
		
		TutorialQuest.objective = 0;
		TutorialQuest.fence = false;
		TutorialQuest.fenceslearned = false;
		TutorialQuest.spike = false;
		TutorialQuest.trap = false;
		TutorialQuest.upgraded = 0;
		TutorialQuest.trash = false;
		TutorialQuest.gas = false;
		TutorialQuest.touched = false;
		TutorialQuest.killed = false;
		TutorialQuest.feralkilled = false;
		TutorialQuest.started = false;
		TutorialQuest.finished = false;
		TutorialQuest.talking = false;
		TutorialQuest.shoot = false;
		TutorialQuest.smash = 0;
		
		// HERD SYSTEM
		
		HerdSystem.cooldown = 0.5f;
		// The herd timer and its starting value are both set to 180, and the level fields to 1.
		HerdSystem.time = 180f;
		HerdSystem.zomAmount = 2;
		HerdSystem.startZom = 2;
		HerdSystem.startTime = 180f;
		HerdSystem.startLevel = 1;
		HerdSystem.level = 1;
		HerdSystem.started = false;
		HerdSystem.setZom = 0;
		HerdSystem.underattack = false;
		HerdSystem.attacktimer = 0;
		
		// HOME
		
		Home.resource = 0;
		Home.food = 0;
		Home.level = 1;
		Home.started = false;
		Home.building = false;
		Home.reset = false;
		Home.moved = false;
		Home.bed = false;

		// Home health and its maximum are set to the same value, 3.
		Home.health = 3;
		Home.healthMax = 3;
		
		// TRACKING
		
		TrackTotal.zombies = 0;
		TrackTotal.food = 0;
		TrackTotal.resources = 0;
		TrackTotal.bones = 0;
		TrackTotal.treescut = 0;
		TrackTotal.trees = 0;
		TrackTotal.herd = 0;
		TrackTotal.shots = 0;
		TrackTotal.landed = 0;
		TrackTotal.lives = 0;
		
		// SCENE TRANSITION
		
		SceneTransition.cave = false;
		SceneTransition.crypt = false;
		SceneTransition.hospital = false;
		
		// SAVE LOAD MENU
		
		SaveLoadMenu.started = false;
		SaveLoadMenu.save = false;
		
		// BUILD HEALTH
		
		BuildHealth.active = false;
		BuildHealth.sheriff = false;
		BuildHealth.farmer = false;
		BuildHealth.counselor = false;
		BuildHealth.drunk = false;
		BuildHealth.housewife = false;
		BuildHealth.jock = false;
		BuildHealth.nurse = false;
		BuildHealth.girlscout = false;
		BuildHealth.gravedigger = false;
		BuildHealth.mountainman = false;
		BuildHealth.grimkey = false;
		
		BuildHealth.fillingOne = false;
		BuildHealth.fillingTwo = false;
		BuildHealth.fillingThree = false;
		BuildHealth.fillingFour = false;
		
		// BUILD COSTS
		
		BuildSystem.woodTent = 0;
		BuildSystem.woodHut = 0;
		BuildSystem.metalhut = 0;
		BuildSystem.woodFence = 0;
		BuildSystem.woodReinforced = 0;
		BuildSystem.metalChainlink = 0;
		BuildSystem.metalWall = 0;
		BuildSystem.woodTower01 = 0;
		BuildSystem.woodTower02 = 0;
		BuildSystem.woodTower03 = 0;
		BuildSystem.metalTower01 = 0;
		BuildSystem.metalTower02 = 0;
		BuildSystem.metalTower03 = 0;
		BuildSystem.woodSpikes = 0;
		BuildSystem.trap = 0;
		BuildSystem.mine = 0;
		BuildSystem.corn = 0;
		BuildSystem.tree = 0;

		Place.placing = false;

		// LEVELS
		
		EntranceBullets.reset = false;
		Map.started = false;
		
		// RESET OBJECTS
		
		BulletPickup.count = 0;

		Campfire.active = false;
		
		Food.count = 0;
		
		ResetBlood.reset = false;
		Litter.reset = false;
		
		// MISC
		
		HighwayGhost.under = false;
		NoCamShake.shake = true;
		
		// MUSIC
		
		Arpegiate.note = 0;
		PlaySound.volume = 0;
		
		// UPGRADES
		
		PlayerUpgrades.player1slotA = 0;
		PlayerUpgrades.player1slotB = 0;
		PlayerUpgrades.player1slotC = 0;
		PlayerUpgrades.player1Atk = false;
		PlayerUpgrades.player1Def = false;
		PlayerUpgrades.player1Spd = false;
		PlayerUpgrades.player1Vit = false;
		
		PlayerUpgrades.player2slotA = 0;
		PlayerUpgrades.player2slotB = 0;
		PlayerUpgrades.player2slotC = 0;
		PlayerUpgrades.player2Atk = false;
		PlayerUpgrades.player2Def = false;
		PlayerUpgrades.player2Spd = false;
		PlayerUpgrades.player2Vit = false;
		
		PlayerUpgrades.player3slotA = 0;
		PlayerUpgrades.player3slotB = 0;
		PlayerUpgrades.player3slotC = 0;
		PlayerUpgrades.player3Atk = false;
		PlayerUpgrades.player3Def = false;
		PlayerUpgrades.player3Spd = false;
		PlayerUpgrades.player3Vit = false;
		
		PlayerUpgrades.player4slotA = 0;
		PlayerUpgrades.player4slotB = 0;
		PlayerUpgrades.player4slotC = 0;
		PlayerUpgrades.player4Atk = false;
		PlayerUpgrades.player4Def = false;
		PlayerUpgrades.player4Spd = false;
		PlayerUpgrades.player4Vit = false;
	}

	void Restart() {
		// The restart combo fires when Start goes down while X, Square, Circle and Triangle are
		// all held.
		if(rewiredplayer.GetButton("X") && rewiredplayer.GetButton("Square")
		   && rewiredplayer.GetButton("Circle") && rewiredplayer.GetButton("Triangle")
		   && rewiredplayer.GetButtonDown("Start")) {
			// Restart runs before Pause in Update. Pause then sees the same Start press and
			// toggles PauseScreen.paused after Reset has just set it false.
			Reset();
		}
	}

	/// <summary>
	/// Turns the character toward the mouse in screen space. temp_pos points from the mouse to the
	/// character, and Atan2(x, y) measures that direction clockwise from screen up; the result
	/// becomes a yaw about world up. Example: with the mouse straight to the right, temp_pos is
	/// (-d, 0) and the yaw is -90. With the mouse straight below, temp_pos is (0, d) and the yaw is
	/// 0. Camera.main must exist.
	/// </summary>
	void RotateToMouse() {
		
		Vector3 mousePos = Input.mousePosition;
		Vector3 charPos = Camera.main.WorldToScreenPoint(transform.position);
		
		// The z component is left at 0, so only screen x and y affect the angle.
		Vector3 temp_pos = new Vector3(charPos.x - mousePos.x, charPos.y - mousePos.y);
		float angle = Mathf.Atan2(temp_pos.x, temp_pos.y) * Mathf.Rad2Deg;
		transform.rotation =  Quaternion.AngleAxis(angle, Vector3.up);
	}
	
	/// <summary>
	/// Applies an extra downward pull, once per physics step, to objects not flagged as body.
	/// </summary>
	void FixedUpdate() {

		if(!body) {
			// 1 << 8 is the bit for layer 8, and inverting it lets the ray hit every layer except
			// 8.
			int layerMask = 1 << 8;
			layerMask = ~layerMask;
			RaycastHit hit;
			// Casts straight down up to 100 units. No force is added when nothing is hit in that
			// range or the hit is within 1.5 units; otherwise a downward force of 200 is added
			// each step. Example: ground 3 units below gets the force, ground 1 unit below does
			// not.
			if(Physics.Raycast(transform.position, -Vector3.up, out hit, 100, layerMask)) {
				if(hit.distance > 1.5f) {
					rb.AddForce(-Vector3.up * 200f);
				}
			}
		}
	}
	
	/// <summary>
	/// Called from outside with a slot number and speeds, and does nothing while TheEnd.fin is
	/// true. Before the cutscene starts it drives slot one from the static stick values. Afterwards
	/// it reads this instance's Rewired player directly and requires pm to be set.
	/// </summary>
	public void Move(int player, float moveSpeed, float rotateSpeed) {

		// This write persists, so it changes which static group Buttons, CharacterSel, Pause and
		// ResetPosition use from then on.
		if(!Cutscene.started) plyr = 1;
		else plyr = player;
		
		if(!TheEnd.fin) {
			// localPosition is saved here and written back at the end, so this method itself never
			// leaves the transform displaced; any motion comes from the Rigidbody force.
			Vector3 tempPos = transform.localPosition;
			// MOVE PLAYER
			if(!Cutscene.started) {
				walk = new Vector3(p1LeftStickX, 0, p1LeftStickY);
				// Normalising makes any nonzero stick deflection give the same force, so the stick
				// sets only the direction. A zero vector normalises to zero and adds no force.
				// Example: moveSpeed 100 at a deltaTime of 0.02 gives a magnitude of 0.02 * 100 *
				// 3 = 6.
				walk = walk.normalized * Time.deltaTime * moveSpeed * 3;
				GetComponent<Rigidbody>().AddForce(walk);
				
				// ROTATE PLAYER
				if(p1RightStickY != 0 || p1RightStickX != 0) {
					// The right stick sets facing first; the left stick is used only when the
					// right one is centred. The nonzero guards keep LookRotation from receiving a
					// zero vector.
					Vector3 direction = new Vector3(p1RightStickX, 0, p1RightStickY); 
					// LookRotation of -direction points the forward axis opposite to the stick.
					Quaternion rotation = Quaternion.LookRotation(-direction, Vector3.up);
					
					// Slerp by deltaTime * rotateSpeed turns a fraction of the remaining angle on
					// each call, and Unity clamps the factor to 1. Example: rotateSpeed 10 at 0.02
					// s covers 20% of the remaining angle per call.
					transform.rotation = Quaternion.Slerp(transform.rotation, rotation, Time.deltaTime * rotateSpeed);
				}
				
				else if(p1LeftStickY != 0 || p1LeftStickX != 0) {
					Vector3 direction = new Vector3(p1LeftStickX, 0, p1LeftStickY); 
					Quaternion rotation = Quaternion.LookRotation(-direction, Vector3.up);
					
					transform.rotation = Quaternion.Slerp(transform.rotation, rotation, Time.deltaTime * rotateSpeed);
				}
			}
			
			else if(pm) {
				
				// Cutscene-mode movement reads Rewired directly rather than the statics, so the
				// latched flags play no part here.
				walk = new Vector3(rewiredplayer.GetAxis("Horizontal"), 0,
				                   rewiredplayer.GetAxis("Vertical"));
				// The same normalised force formula as the slot-one branch applies.
				walk = walk.normalized * Time.deltaTime * moveSpeed * 3;

				// While TutorialQuest.talking is true, no force is added and left-stick facing is
				// skipped, but mouse and right-stick facing still work.
				if(!TutorialQuest.talking) {
					GetComponent<Rigidbody>().AddForce(walk);
				}
				
				// ROTATE PLAYER
				if(rewiredplayer.controllers.hasMouse) {
					RotateToMouse();
				}
				
				else if(rewiredplayer.GetAxis("RVertical") != 0 || rewiredplayer.GetAxis("RHorizontal") != 0) {
					Vector3 direction = new Vector3(rewiredplayer.GetAxis("RHorizontal"),
					                                0, rewiredplayer.GetAxis("RVertical")); 
					Quaternion rotation = Quaternion.LookRotation(-direction, Vector3.up);
					
					transform.rotation = Quaternion.Slerp(transform.rotation, rotation, Time.deltaTime * rotateSpeed);
				}
				
				else {
					if(!TutorialQuest.talking) {
						if(rewiredplayer.GetAxis("Vertical") != 0 || rewiredplayer.GetAxis("Horizontal") != 0) {
							Vector3 direction = new Vector3(rewiredplayer.GetAxis("Horizontal"),
							                                0, rewiredplayer.GetAxis("Vertical")); 
							Quaternion rotation = Quaternion.LookRotation(-direction, Vector3.up);
							
							transform.rotation = Quaternion.Slerp(transform.rotation, rotation, Time.deltaTime * rotateSpeed);
						}
					}
				}
			}
			// Restoring the saved localPosition ends the method with the transform where it
			// started.
			transform.localPosition = tempPos;
		}
	}

	void OnCollisionStay(Collision other) {
		if(other.gameObject.tag == "CantPlace") {
		}
	}
}
