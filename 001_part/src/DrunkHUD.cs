using UnityEngine;

/// <summary>
/// Strength of the drunk overlay, 0 to 0.5, set by Drunk from the health.
/// </summary>
public class DrunkHUD : MonoBehaviour {

	public static float lowhealth;
}
