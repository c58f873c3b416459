using UnityEngine;

/// <summary>
/// Eases its object's local position toward targetXPos/targetYPos/targetZPos, each frame covering
/// 5*deltaTime of the remaining gap, as Transition does at its speed 5. HerdSystem and MapManager
/// zoom in with 0, 0, 0.4 and send it back to startX/startY/startZ, where it started.
/// </summary>
public class ObjectiveZoom : MonoBehaviour {

	public float targetXPos, targetYPos, targetZPos;
	public float startX, startY, startZ;

	void Awake () {
		startX = targetXPos = transform.localPosition.x;
		startY = targetYPos = transform.localPosition.y;
		startZ = targetZPos = transform.localPosition.z;
	}

	void Update () {
		Vector3 target = new Vector3(targetXPos, targetYPos, targetZPos);
		transform.localPosition = Vector3.Lerp(transform.localPosition, target, 5f * Time.deltaTime);
	}
}
