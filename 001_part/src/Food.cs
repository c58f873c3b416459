using UnityEngine;

/// <summary>
/// Shared food count of the run (Death reads it as 0 to 3).
/// </summary>
public class Food : MonoBehaviour {

	public static int count;
}
