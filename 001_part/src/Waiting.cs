using UnityEngine;

/// <summary>
/// True when this client is the watcher.
/// </summary>
public class Waiting : MonoBehaviour {

	public static bool watcher;
}
