using UnityEngine;

/// <summary>
/// Build menu of one player seat (player 1 to 4, set by PlayerHUD); the statics count the pieces
/// built of each kind.
/// </summary>
public class BuildSystem : MonoBehaviour {

	public int player;

	public static int woodTent, woodHut, metalhut;
	public static int woodFence, woodReinforced, metalChainlink, metalWall;
	public static int woodTower01, woodTower02, woodTower03;
	public static int metalTower01, metalTower02, metalTower03;
	public static int woodSpikes, trap, mine, corn, tree;
}
