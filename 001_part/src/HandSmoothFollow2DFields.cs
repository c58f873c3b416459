using UnityEngine;

/// <summary>
/// The fields of HandSmoothFollow2D (its code is in 002_part). speed, distance and height get
/// their defaults from the constructor there (0.3, 10, 10). OldMapManager holds setTarget on away
/// from the safe zone, which removes a hand that has lost its target, and raises change to make
/// every hand look up the next player.
/// </summary>
public partial class HandSmoothFollow2D {

	public Transform target;
	public float speed;
	public float distance;
	public float height;

	public static bool setTarget;
	public static bool change;

	private Transform thisTransform;
	private GameObject targetFinder;
	private Vector3 velocity;

	/// <summary>
	/// The player slot to follow is the one OldMapManager steps along, PlayerManager.nextHand.
	/// </summary>
	private int nextHand { get { return PlayerManager.nextHand; } }
}
