using UnityEngine;

/// <summary>
/// Raised to reset this enemy type (herd reset, map change) and cleared again shortly after.
/// </summary>
public class Incubator : MonoBehaviour {

	public static bool reset;
}
