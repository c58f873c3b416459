using UnityEngine;

/// <summary>
/// Watcher mode state: zunits is the pool of zombie units (50 = full) earned from kills, the
/// Placed flags start a button's cooldown bar and the CoolTimes are how long it drains.
/// </summary>
public class WatcherSystem : MonoBehaviour {

	public static bool reset;
	public static int zunits;
	public static int zunitGen;

	public static bool zomPlaced, screePlaced, abomPlaced, speedPlaced;
	public static float zombCoolTime, screCoolTime, abomCoolTime, speedCoolTime;
}
