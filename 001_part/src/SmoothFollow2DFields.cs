using UnityEngine;

/// <summary>
/// The fields of SmoothFollow2D (its code is in 002_part). speed, distance and height get their
/// defaults from the constructor there (0.3, 10, 10); CameraPan moves target, distance, height
/// and speed while zooming, and CarCam switches the component off in the car view.
/// </summary>
public partial class SmoothFollow2D {

	public Transform target;
	public float speed;
	public float distance;
	public float height;

	/// <summary>
	/// Inspector flags: dontdel keeps the parent; arrow and items move up to the grandparent;
	/// startfollow glides in instead of snapping; cutscene and cam follow at any distance from the
	/// camera; home and cam fall back to the "Home" object when the target is lost.
	/// </summary>
	public bool dontdel;
	public bool arrow;
	public bool items;
	public bool startfollow;
	public bool cutscene;
	public bool cam;
	public bool home;

	private Transform thisTransform;
	private GameObject cameraPos;
	private GameObject targetFinder;
	/// <summary>
	/// Distance to Map/CameraTarget; 0 until that object is found.
	/// </summary>
	private float diff;
	private Vector3 velocity;
}
