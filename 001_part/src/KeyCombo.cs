using UnityEngine;
using Rewired;

/// <summary>
/// Gamepad twin of KeyboardCombo (Cheats.cs): tracks progress through one sequence of Rewired
/// buttons ("l1", "r2", "triangle", ...), pressed by any of the players, with the same timing rule.
/// </summary>
public class KeyCombo
{
	public string[] buttons;

	/// <summary>
	/// Index of the next expected button; reaching buttons.Length means the sequence is complete.
	/// </summary>
	private int currentIndex = 0;

	private float timeLastButtonPressed;
	/// <summary>
	/// Seconds allowed between matched buttons before progress restarts at the first button.
	/// </summary>
	public float allowedTimeBetweenButtons = 0.3f;

	public KeyCombo(string[] b)
	{
		this.buttons = b;
	}

	/// <summary>
	/// Returns true on the frame the last button is matched, then restarts. Wrong buttons do not
	/// reset progress; only a gap longer than allowedTimeBetweenButtons does.
	/// </summary>
	public bool Check()
	{
		if (Time.time > timeLastButtonPressed + allowedTimeBetweenButtons)
			currentIndex = 0;

		if (currentIndex < buttons.Length)
		{
			if (AnyPlayerPressed(buttons[currentIndex]))
			{
				timeLastButtonPressed = Time.time;
				currentIndex++;
			}
			if (currentIndex >= buttons.Length)
			{
				currentIndex = 0;
				return true;
			}
			return false;
		}
		return false;
	}

	/// <summary>
	/// Rewired action names are matched without regard to case, so "l2" reads the "L2" action.
	/// </summary>
	bool AnyPlayerPressed(string button)
	{
		for (int i = 0; i < ReInput.players.playerCount; i++)
		{
			if (ReInput.players.Players[i].GetButtonDown(button))
				return true;
		}
		return false;
	}
}
