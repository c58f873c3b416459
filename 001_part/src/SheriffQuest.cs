using UnityEngine;

/// <summary>
/// Sheriff quest state.
/// </summary>
public class SheriffQuest : MonoBehaviour {

	public static int objective, donuts;
	public static bool badge, started, tower;
}
