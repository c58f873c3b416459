using UnityEngine;

/// <summary>
/// Counselor quest state: wood counts up to 5 while started; allsaved unlocks the girl scout.
/// </summary>
public class CounselorQuest : MonoBehaviour {

	public static bool started, taken, failed, allsaved;
	public static int objective, wood, mushrooms, kids;
}
