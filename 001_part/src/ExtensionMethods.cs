using UnityEngine;

/// <summary>
/// Float helpers, called both as value.Remap(...) and ExtensionMethods.Remap(value, ...).
/// </summary>
public static class ExtensionMethods {

	/// <summary>
	/// Maps value linearly from from1..to1 onto from2..to2, unclamped; reversed ranges work too.
	/// For example, 50 in 0..100 onto 0..162 gives 81.
	/// </summary>
	public static float Remap (this float value, float from1, float to1, float from2, float to2) {
		return (value - from1) / (to1 - from1) * (to2 - from2) + from2;
	}
}
