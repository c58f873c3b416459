using UnityEngine;

/// <summary>
/// Values are static, so they are shared by every instance and survive scene loads without needing
/// a live component.
/// </summary>
public class SaveOptions : MonoBehaviour {
    public static float music=7;
    public static float sfx=5;
    public static bool shake=true;
    public static bool blur=true;
    public static bool blood=true;
    public static int difficulty=1;

    // Use this for initialization
    void Start () {

    }
	
	// Update is called once per frame
	void Update () {
  	}
}
