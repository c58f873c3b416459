using UnityEngine;

/// <summary>
/// Run statistics shown at the end. difficulty is the lowest difficulty played, 0 to 5, so it
/// starts at the top.
/// </summary>
public class TrackTotal : MonoBehaviour {

	public static int zombies;
	public static int food;
	public static int resources;
	public static int bones;
	public static int treescut;
	public static int trees;
	public static int herd;
	public static int shots;
	public static int landed;
	public static int lives;
	public static int difficulty = 5;
}
