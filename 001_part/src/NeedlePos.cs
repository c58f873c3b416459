/*
 * Rotates this object about z to show Car.gas as a needle angle capped at 162 degrees, except
 * while the scene with build index 2 is active.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class NeedlePos : MonoBehaviour {
    float needlePos;

    void Start () {
    }

    void Update () {
        if (SceneManager.GetActiveScene().buildIndex != 2) {
            needlePos = Car.gas.Remap(0,100,0,162);
            if (needlePos > 162) {
                needlePos = 162;
            }
            transform.localEulerAngles = new Vector3(0,0,needlePos);
        }
    }
}
