// Stand-in for the outside save plug-in: a small working replacement, written from the game's callers.
using System;

/// <summary>
/// Marks a field the save must skip. SaveLoadUtility.SaveGame leaves marked fields out of the slot
/// file.
/// </summary>
[AttributeUsage(AttributeTargets.Field)]
public class DontSaveMemberAttribute : Attribute {
}
