using UnityEngine;

/// <summary>
/// True while a build piece is being positioned.
/// </summary>
public class Place : MonoBehaviour {

	public static bool placing;
}
