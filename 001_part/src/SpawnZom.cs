using UnityEngine;

/// <summary>
/// Spawner reset flag (night/day transition).
/// </summary>
public class SpawnZom : MonoBehaviour {

	public static bool reset;
}
