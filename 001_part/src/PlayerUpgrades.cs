using UnityEngine;

/// <summary>
/// Per-player upgrades: slot A armour, slot B dreamcatcher, slot C blood; Atk, Def, Spd and Vit
/// mark a bought stat upgrade (Vit raises the health cap to 18).
/// </summary>
public class PlayerUpgrades : MonoBehaviour {

	public static int player1slotA, player1slotB, player1slotC;
	public static bool player1Atk, player1Def, player1Spd, player1Vit;

	public static int player2slotA, player2slotB, player2slotC;
	public static bool player2Atk, player2Def, player2Spd, player2Vit;

	public static int player3slotA, player3slotB, player3slotC;
	public static bool player3Atk, player3Def, player3Spd, player3Vit;

	public static int player4slotA, player4slotB, player4slotC;
	public static bool player4Atk, player4Def, player4Spd, player4Vit;
}
