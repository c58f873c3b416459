// Stand-in for the outside save plug-in: a small working replacement, written from the game's callers.

/// <summary>
/// The plug-in's save menu, reduced to its two flags; every end of a run clears both.
/// save: the pause menu asks for a save; SaveLoadUtility.Update saves the slot in play and clears it.
/// started: set by SaveLoadUtility.Awake once the run's slot has been taken up (and loaded on a
/// continue), so later scenes do not load it again.
/// </summary>
public static class SaveLoadMenu {
	public static bool started;
	public static bool save;
}
