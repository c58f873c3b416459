using UnityEngine;

/// <summary>
/// True while a campfire is in use.
/// </summary>
public class Campfire : MonoBehaviour {

	public static bool active;
}
