/*
 * Animates an on-screen controller button icon. While the chosen player holds the matching button,
 * the icon's local z is set to -0.001; otherwise it goes back to 0, and x and y never change. The
 * flags x, square, triangle, circle and r pick which button is mirrored. The matching Players
 * static for players 1 to 4 is read every frame, and z is written every frame whether or not it
 * changed, so the icon follows the held state frame by frame with no delay or smoothing.
 */
using UnityEngine;

public class ButtonPress : MonoBehaviour {

    /// <summary>
    /// This inspector value says which player's input to mirror. It holds only while
    /// PlayerManager.chosenOne is 0.
    /// </summary>
    public int player;

    /// <summary>
    /// Several flags may be true at once. Each enabled block writes z in turn, so the last enabled
    /// one in the order x, square, triangle, circle, r decides. For example, with x and r both set,
    /// pressing only X first sets z to -0.001, and then the r block resets it to 0 in the same
    /// frame.
    /// </summary>
    public bool x;
    public bool triangle;
    public bool square;
    public bool circle;
    public bool r;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {

        // Any nonzero chosenOne replaces the player value every frame, so the icon follows whoever
        // is chosen. A player value outside 1 to 4 matches no branch, and the icon keeps whatever
        // z it last had.
        if (PlayerManager.chosenOne != 0)
            player = PlayerManager.chosenOne;

        // show x button
        if (x)
        {
            if (player == 1)
            {
                // Players.p1X is read as the current held state, so releasing the button returns z
                // to 0 on the very next frame.
                if (Players.p1X)
                    transform.localPosition = new Vector3(transform.localPosition.x, transform.localPosition.y, -.001f);
                else
                    transform.localPosition = new Vector3(transform.localPosition.x, transform.localPosition.y, 0f);
            }

            if (player == 2)
            {
                if (Players.p2X)
                    transform.localPosition = new Vector3(transform.localPosition.x, transform.localPosition.y, -.001f);
                else
                    transform.localPosition = new Vector3(transform.localPosition.x, transform.localPosition.y, 0f);
            }

            if (player == 3)
            {
                if (Players.p3X)
                    transform.localPosition = new Vector3(transform.localPosition.x, transform.localPosition.y, -.001f);
                else
                    transform.localPosition = new Vector3(transform.localPosition.x, transform.localPosition.y, 0f);
            }

            if (player == 4)
            {
                if (Players.p4X)
                    transform.localPosition = new Vector3(transform.localPosition.x, transform.localPosition.y, -.001f);
                else
                    transform.localPosition = new Vector3(transform.localPosition.x, transform.localPosition.y, 0f);
            }
        }

        // show square button
        if (square)
        {
            // Square follows the same pattern as x, reading the Players square flag for the
            // selected player.
            if (player == 1)
            {
                if (Players.p1Square)
                    transform.localPosition = new Vector3(transform.localPosition.x, transform.localPosition.y, -.001f);
                else
                    transform.localPosition = new Vector3(transform.localPosition.x, transform.localPosition.y, 0f);
            }

            if (player == 2)
            {
                if (Players.p2Square)
                    transform.localPosition = new Vector3(transform.localPosition.x, transform.localPosition.y, -.001f);
                else
                    transform.localPosition = new Vector3(transform.localPosition.x, transform.localPosition.y, 0f);
            }

            if (player == 3)
            {
                if (Players.p3Square)
                    transform.localPosition = new Vector3(transform.localPosition.x, transform.localPosition.y, -.001f);
                else
                    transform.localPosition = new Vector3(transform.localPosition.x, transform.localPosition.y, 0f);
            }

            if (player == 4)
            {
                if (Players.p4Square)
                    transform.localPosition = new Vector3(transform.localPosition.x, transform.localPosition.y, -.001f);
                else
                    transform.localPosition = new Vector3(transform.localPosition.x, transform.localPosition.y, 0f);
            }
        }

        // show triangle button
        if (triangle)
        {
            // Triangle follows the same pattern, reading the Players triangle flag for players 1
            // to 4.
            if (player == 1)
            {
                if (Players.p1Triangle)
                    transform.localPosition = new Vector3(transform.localPosition.x, transform.localPosition.y, -.001f);
                else
                    transform.localPosition = new Vector3(transform.localPosition.x, transform.localPosition.y, 0f);
            }

            if (player == 2)
            {
                if (Players.p2Triangle)
                    transform.localPosition = new Vector3(transform.localPosition.x, transform.localPosition.y, -.001f);
                else
                    transform.localPosition = new Vector3(transform.localPosition.x, transform.localPosition.y, 0f);
            }

            if (player == 3)
            {
                if (Players.p3Triangle)
                    transform.localPosition = new Vector3(transform.localPosition.x, transform.localPosition.y, -.001f);
                else
                    transform.localPosition = new Vector3(transform.localPosition.x, transform.localPosition.y, 0f);
            }

            if (player == 4)
            {
                if (Players.p4Triangle)
                    transform.localPosition = new Vector3(transform.localPosition.x, transform.localPosition.y, -.001f);
                else
                    transform.localPosition = new Vector3(transform.localPosition.x, transform.localPosition.y, 0f);
            }
        }

        // show circle button
        if (circle)
        {
            // Circle follows the same pattern, reading the Players circle flag for players 1 to 4.
            if (player == 1)
            {
                if (Players.p1Circle)
                    transform.localPosition = new Vector3(transform.localPosition.x, transform.localPosition.y, -.001f);
                else
                    transform.localPosition = new Vector3(transform.localPosition.x, transform.localPosition.y, 0f);
            }

            if (player == 2)
            {
                if (Players.p2Circle)
                    transform.localPosition = new Vector3(transform.localPosition.x, transform.localPosition.y, -.001f);
                else
                    transform.localPosition = new Vector3(transform.localPosition.x, transform.localPosition.y, 0f);
            }

            if (player == 3)
            {
                if (Players.p3Circle)
                    transform.localPosition = new Vector3(transform.localPosition.x, transform.localPosition.y, -.001f);
                else
                    transform.localPosition = new Vector3(transform.localPosition.x, transform.localPosition.y, 0f);
            }

            if (player == 4)
            {
                if (Players.p4Circle)
                    transform.localPosition = new Vector3(transform.localPosition.x, transform.localPosition.y, -.001f);
                else
                    transform.localPosition = new Vector3(transform.localPosition.x, transform.localPosition.y, 0f);
            }
        }

        // show r button
        if (r)
        {
            // The r flag mirrors the R1 flags, not R2, for each player.
            if (player == 1)
            {
                if (Players.p1R1)
                    transform.localPosition = new Vector3(transform.localPosition.x, transform.localPosition.y, -.001f);
                else
                    transform.localPosition = new Vector3(transform.localPosition.x, transform.localPosition.y, 0f);
            }

            if (player == 2)
            {
                if (Players.p2R1)
                    transform.localPosition = new Vector3(transform.localPosition.x, transform.localPosition.y, -.001f);
                else
                    transform.localPosition = new Vector3(transform.localPosition.x, transform.localPosition.y, 0f);
            }

            if (player == 3)
            {
                if (Players.p3R1)
                    transform.localPosition = new Vector3(transform.localPosition.x, transform.localPosition.y, -.001f);
                else
                    transform.localPosition = new Vector3(transform.localPosition.x, transform.localPosition.y, 0f);
            }

            // Player 4 is the last check; any other player value reaching this point leaves z
            // unchanged from the earlier blocks.
            if (player == 4)
            {
                if (Players.p4R1)
                    transform.localPosition = new Vector3(transform.localPosition.x, transform.localPosition.y, -.001f);
                else
                    transform.localPosition = new Vector3(transform.localPosition.x, transform.localPosition.y, 0f);
            }
        }
    }
}
