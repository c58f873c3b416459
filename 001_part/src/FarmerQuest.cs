using UnityEngine;

/// <summary>
/// Farmer quest state.
/// </summary>
public class FarmerQuest : MonoBehaviour {

	public static bool started, fence, harvest;
	public static int objective, zombies, corns;
}
