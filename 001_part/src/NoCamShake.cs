/*
 * Clears the static shake flag while this component is enabled and sets it true again when
 * disabled, so other code can check it.
 */
using UnityEngine;
using SonyPS4;
using UnityEngine.SceneManagement;
using RootMotion.Demos;
using UnityEngine.UI;
using RootMotion.FinalIK;
using UnityStandardAssets.CrossPlatformInput;
using UnityStandardAssets.ImageEffects;
using Rewired;
using Rewired.ControllerExtensions;
using UnityStandardAssets.Cameras;

public class NoCamShake : MonoBehaviour {

	public static bool shake = true;

	void OnEnable () {
		shake = false;
	}

	void OnDisable () {
		shake = true;
	}

}
