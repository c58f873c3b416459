using UnityEngine;

/// <summary>
/// True while the store is open.
/// </summary>
public class Store : MonoBehaviour {

	public static bool active;
}
