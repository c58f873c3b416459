using UnityEngine;

/// <summary>
/// Health of a built piece (the home, towers). item is the piece kind; towers 13 to 18 set their
/// range from it. The character flags mark a character already stationed as a builder, the filling
/// flags a player depositing into home, and active that build mode is on.
/// </summary>
public class BuildHealth : MonoBehaviour {

	/// <summary>
	/// Starts full, 3 like the home; HouseDanger warns below 3.
	/// </summary>
	public float health = 3f;
	public int item;

	public static bool active;
	public static bool fillingOne, fillingTwo, fillingThree, fillingFour;
	public static bool sheriff, farmer, counselor, drunk, housewife, jock, nurse, girlscout, gravedigger, mountainman, grimkey;
}
