using UnityEngine;

/// <summary>
/// Bullet pickups collected.
/// </summary>
public class BulletPickup : MonoBehaviour {

	public static int count;
}
