using UnityEngine;

/// <summary>
/// True while the map screen is open (not MapManager.started).
/// </summary>
public class Map : MonoBehaviour {

	public static bool started;
}
