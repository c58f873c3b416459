/*
 * Drives this object's rotation each frame from three stored Euler angles. With dontflip set, only
 * Y advances, without limit. Otherwise each axis swings back and forth between its min and max.
 * The step is rotateSpeed per frame when ignoretime is set, and rotateSpeed per second otherwise.
 * The result is written as local or world angles depending on local.
 */
using UnityEngine;

public class InterfaceRotate : MonoBehaviour {

	public float rotateSpeed;
	/// <summary>
	/// Each flag is false while its axis rises toward max and true while it falls toward min.
	/// </summary>
	private bool flipX;
	private bool flipY;
	private bool flipZ;
	/// <summary>
	/// With the defaults, min, max and current are equal on every axis. A swinging axis then holds
	/// still and toggles its flag every frame, until different limits are set.
	/// </summary>
	public float maxX = 370f;
	public float maxY = 150f;
	public float maxZ = -10f;
	public float currentX = 370f;
	public float currentY = 150f;
	public float currentZ = -10f;
	public float minX = 370f;
	public float minY = 150f;
	public float minZ = -10f;
	public bool dontflip;
	public bool local;
	public bool ignoretime;

	// Use this for initialization
	void Start () {
		if(!local){
			// Update sets eulerAngles every frame, so this reset only shows until the first
			// Update.
			transform.rotation = Quaternion.identity;
		}
	}
	
	// Update is called once per frame
	void Update () {
		// The step here is not scaled by Time.deltaTime, so the speed follows the frame rate.
		if(ignoretime){
			if(dontflip){
				currentY += rotateSpeed * 1;
			}else{
				if (!flipX){
					// The limit is checked before the step, so the angle can pass max. For
					// example, with min 0, max 10 and speed 4 the angle goes 0, 4, 8, 12. It holds
					// at 12 for one frame while the flag flips, then goes 8, 4, 0.
					if(currentX < maxX){
						currentX += rotateSpeed * 1;
					}else{
						flipX = !flipX;
					}
				}else{
					if (currentX > minX){
						currentX += -rotateSpeed * 1;
					}else{
						flipX = !flipX;
					}
				}
				if (!flipY){
					if(currentY < maxY){
						currentY += rotateSpeed * 1;
					}else{
						flipY = !flipY;
					}
				}else{
					if (currentY > minY){
						currentY += -rotateSpeed * 1;
					}else{
						flipY = !flipY;
					}
				}
				if (!flipZ){
					if(currentZ < maxZ){
						currentZ += rotateSpeed * 1;
					}else{
						flipZ = !flipZ;
					}
				}else{
					if (currentZ > minZ){
						currentZ += -rotateSpeed * 1;
					}else{
						flipZ = !flipZ;
					}
				}
			}
		}else{
			if(dontflip){
				currentY += rotateSpeed * Time.deltaTime;
			}else{
				if (!flipX){
					if(currentX < maxX){
						currentX += rotateSpeed * Time.deltaTime;
					}else{
						flipX = !flipX;
					}
				}else{
					if (currentX > minX){
						currentX += -rotateSpeed * Time.deltaTime;
					}else{
						flipX = !flipX;
					}
				}
				if (!flipY){
					if(currentY < maxY){
						currentY += rotateSpeed * Time.deltaTime;
					}else{
						flipY = !flipY;
					}
				}else{
					if (currentY > minY){
						currentY += -rotateSpeed * Time.deltaTime;
					}else{
						flipY = !flipY;
					}
				}
				if (!flipZ){
					if(currentZ < maxZ){
						currentZ += rotateSpeed * Time.deltaTime;
					}else{
						flipZ = !flipZ;
					}
				}else{
					if (currentZ > minZ){
						currentZ += -rotateSpeed * Time.deltaTime;
					}else{
						flipZ = !flipZ;
					}
				}
			}
		}
		if(local){
			transform.localEulerAngles = new Vector3 (currentX, currentY, currentZ);
		}else{
			transform.eulerAngles = new Vector3 (currentX, currentY, currentZ);
		}
	}
}
