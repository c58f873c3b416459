using UnityEngine;

/// <summary>
/// Shared player-slot state. Players and Death hand the instance round as pm; everything else is
/// static, so all scenes read the same values. Update keeps the head count that the readers use.
/// </summary>
public class PlayerManager : MonoBehaviour {

	public static int players;
	/// <summary>
	/// Slot (1 to 4) to be marked dead on every map marker; 0 means none.
	/// </summary>
	public static int chosenOne;
	/// <summary>
	/// Slot the hand follows; OldMapManager steps it past dead slots.
	/// </summary>
	public static int nextHand = 4;
	/// <summary>
	/// Chosen character of each slot, stored as chosen+1.
	/// </summary>
	public static int playerOne = 1;
	public static int playerTwo = 1;
	public static int playerThree = 1;
	public static int playerFour = 1;
	/// <summary>
	/// 0 home, 1 outer area.
	/// </summary>
	public static int spawnPoint;
	public static int currentOne = 1;
	public static int currentTwo = 1;
	public static int currentThree = 1;
	public static int currentFour = 1;
	public static bool p1SettingsBox, p2SettingsBox, p3SettingsBox, p4SettingsBox;
	public static bool p1Build, p2Build, p3Build, p4Build;
	public static bool p1Stats, p2Stats, p3Stats, p4Stats;
	public static bool reset;
	/// <summary>
	/// Living players: slots not marked dead on the map markers (a slot is marked alive when its
	/// character is confirmed and dead when it dies, backs out or the herd wins). 0 means wiped.
	/// </summary>
	public static int playersactive;

	/// <summary>
	/// Counts the living slots, and makes the map markers wait for every slot up to the highest
	/// one that has lived this game (slots marked dead count as present there; with all of them
	/// dead the markers send the party home). The game's resets set it back to 0.
	/// </summary>
	void Update () {
		bool[] dead = { MapChooser.player1Dead, MapChooser.player2Dead, MapChooser.player3Dead, MapChooser.player4Dead };
		int count = 0, highest = 0;
		for (int i = 0; i < dead.Length; i++) {
			if (!dead[i]) {
				count++;
				highest = i + 1;
			}
		}
		playersactive = count;
		if (highest > MapChooser.neededPlayers) MapChooser.neededPlayers = highest;
	}
}
