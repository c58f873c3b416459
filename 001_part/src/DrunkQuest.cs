using UnityEngine;

/// <summary>
/// Drunk quest state: gas is set when a street car is drained while the quest is started.
/// </summary>
public class DrunkQuest : MonoBehaviour {

	public static int objective, pizza, bottles;
	public static bool started, gas;
}
