using UnityEngine;

/// <summary>
/// Raised with Game.reset to tear down the kept objects.
/// </summary>
public class DontDestroy : MonoBehaviour {

	public static bool delete;
}
