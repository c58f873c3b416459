/*
 * Each frame, colours a cost display white when the current player can pay a set amount and red
 * when they cannot. The bool flags choose which check runs. The bones check wins over all the
 * others and recolours only this object's renderer. The resource, food and builder checks recolour
 * both this renderer and the separate label renderer. The player comes from bs.player. The amount
 * that player has is the shared Home pool plus that player's own PlayerResources stock.
 */
using UnityEngine;

public class AvailableText : MonoBehaviour {

	/// <summary>
	/// Its player field (1 to 4) picks which PlayerResources stock is added to the Home pool; any
	/// other value leaves both renderers as they were.
	/// </summary>
	public BuildSystem bs;
	public bool resource;
	/// <summary>
	/// Threshold used by both the resource check and the builder check.
	/// </summary>
	public int resourceCount;
	public bool food;
	/// <summary>
	/// Threshold for the food check, compared with Home.food plus the player's raw food.
	/// </summary>
	public int foodCount;
	public bool builder;
	public int builderCount;
	/// <summary>
	/// When set, only the bones check runs and every other flag is ignored.
	/// </summary>
	public bool bones;
	public int bonesCount;
	/// <summary>
	/// Recoloured together with text by every check except bones.
	/// </summary>
	public Renderer label;
	/// <summary>
	/// Cached in Start from this object's own Renderer.
	/// </summary>
	private Renderer text;

	public Material white;
	public Material red;

	// Use this for initialization
	void Start () {
		// Must be set before the first Update, because every branch writes text.material.
		text = GetComponent<Renderer> ();
	}
	
	// Update is called once per frame
	void Update () {

		//MONOLITH
		if (bones) {
			// Example: bones 4 with bonesCount 5 gives red; bones 5 gives white.
			if (PlayerResources.bones >= bonesCount) {
				text.material = white;
			} else {
				text.material = red;
			}
		}

		else {

			//PLAYER 1
			if (bs.player == 1) {
				// If several flags are set, the checks run in order and the last one decides:
				// builder overrides food, which overrides resource.
				if (resource) {
					// Example: Home.resource 3 plus player1resource 4 makes 7; with resourceCount
					// 8 the display is red, with 7 it is white.
					if (Home.resource + PlayerResources.player1resource >= resourceCount) {
						label.material = white;
						text.material = white;
					} else {
						label.material = red;
						text.material = red;
					}
				}

				if (food) {
					if (Home.food + PlayerResources.player1rawfood >= foodCount) {
						label.material = white;
						text.material = white;
					} else {
						label.material = red;
						text.material = red;
					}
				}

				if (builder) {
					// White needs the same resource sum as above to reach resourceCount, and also
					// at least one of the eleven CharacterSelect flags set while its matching
					// BuildHealth flag is clear. For example, 5 resources against resourceCount 5,
					// with CharacterSelect.farmer true and BuildHealth.farmer false, gives white.
					// If every set CharacterSelect flag also has its BuildHealth flag set, the
					// display stays red however many resources there are.
					if (Home.resource + PlayerResources.player1resource >= resourceCount && CharacterSelect.sheriff && !BuildHealth.sheriff
						|| Home.resource + PlayerResources.player1resource >= resourceCount && CharacterSelect.farmer && !BuildHealth.farmer
						|| Home.resource + PlayerResources.player1resource >= resourceCount && CharacterSelect.counselor && !BuildHealth.counselor
						|| Home.resource + PlayerResources.player1resource >= resourceCount && CharacterSelect.drunk && !BuildHealth.drunk
						|| Home.resource + PlayerResources.player1resource >= resourceCount && CharacterSelect.housewife && !BuildHealth.housewife
						|| Home.resource + PlayerResources.player1resource >= resourceCount && CharacterSelect.jock && !BuildHealth.jock
						|| Home.resource + PlayerResources.player1resource >= resourceCount && CharacterSelect.nurse && !BuildHealth.nurse
						|| Home.resource + PlayerResources.player1resource >= resourceCount && CharacterSelect.girlscout && !BuildHealth.girlscout
						|| Home.resource + PlayerResources.player1resource >= resourceCount && CharacterSelect.gravedigger && !BuildHealth.gravedigger
						|| Home.resource + PlayerResources.player1resource >= resourceCount && CharacterSelect.mountainman && !BuildHealth.mountainman
						|| Home.resource + PlayerResources.player1resource >= resourceCount && CharacterSelect.grimkey && !BuildHealth.grimkey) {

						label.material = white;
						text.material = white;
					} else {
						label.material = red;
						text.material = red;
					}
				}
			}


			//PLAYER 2
			if (bs.player == 2) {
				// Same three checks as player 1, using player2resource and player2rawfood.
				if (resource) {
					if (Home.resource + PlayerResources.player2resource >= resourceCount) {
						label.material = white;
						text.material = white;
					} else {
						label.material = red;
						text.material = red;
					}
				}

				if (food) {
					if (Home.food + PlayerResources.player2rawfood >= foodCount) {
						label.material = white;
						text.material = white;
					} else {
						label.material = red;
						text.material = red;
					}
				}

				if (builder) {
					if (Home.resource + PlayerResources.player2resource >= resourceCount && CharacterSelect.sheriff && !BuildHealth.sheriff
						|| Home.resource + PlayerResources.player2resource >= resourceCount && CharacterSelect.farmer && !BuildHealth.farmer
						|| Home.resource + PlayerResources.player2resource >= resourceCount && CharacterSelect.counselor && !BuildHealth.counselor
						|| Home.resource + PlayerResources.player2resource >= resourceCount && CharacterSelect.drunk && !BuildHealth.drunk
						|| Home.resource + PlayerResources.player2resource >= resourceCount && CharacterSelect.housewife && !BuildHealth.housewife
						|| Home.resource + PlayerResources.player2resource >= resourceCount && CharacterSelect.jock && !BuildHealth.jock
						|| Home.resource + PlayerResources.player2resource >= resourceCount && CharacterSelect.nurse && !BuildHealth.nurse
						|| Home.resource + PlayerResources.player2resource >= resourceCount && CharacterSelect.girlscout && !BuildHealth.girlscout
						|| Home.resource + PlayerResources.player2resource >= resourceCount && CharacterSelect.gravedigger && !BuildHealth.gravedigger
						|| Home.resource + PlayerResources.player2resource >= resourceCount && CharacterSelect.mountainman && !BuildHealth.mountainman
						|| Home.resource + PlayerResources.player2resource >= resourceCount && CharacterSelect.grimkey && !BuildHealth.grimkey) {

						label.material = white;
						text.material = white;
					} else {
						label.material = red;
						text.material = red;
					}
				}
			}

			//PLAYER 3
			if (bs.player == 3) {
				// Same checks again, using the player 3 stock.
				if (resource) {
					if (Home.resource + PlayerResources.player3resource >= resourceCount) {
						label.material = white;
						text.material = white;
					} else {
						label.material = red;
						text.material = red;
					}
				}

				if (food) {
					if (Home.food + PlayerResources.player3rawfood >= foodCount) {
						label.material = white;
						text.material = white;
					} else {
						label.material = red;
						text.material = red;
					}
				}

				if (builder) {
					if (Home.resource + PlayerResources.player3resource >= resourceCount && CharacterSelect.sheriff && !BuildHealth.sheriff
						|| Home.resource + PlayerResources.player3resource >= resourceCount && CharacterSelect.farmer && !BuildHealth.farmer
						|| Home.resource + PlayerResources.player3resource >= resourceCount && CharacterSelect.counselor && !BuildHealth.counselor
						|| Home.resource + PlayerResources.player3resource >= resourceCount && CharacterSelect.drunk && !BuildHealth.drunk
						|| Home.resource + PlayerResources.player3resource >= resourceCount && CharacterSelect.housewife && !BuildHealth.housewife
						|| Home.resource + PlayerResources.player3resource >= resourceCount && CharacterSelect.jock && !BuildHealth.jock
						|| Home.resource + PlayerResources.player3resource >= resourceCount && CharacterSelect.nurse && !BuildHealth.nurse
						|| Home.resource + PlayerResources.player3resource >= resourceCount && CharacterSelect.girlscout && !BuildHealth.girlscout
						|| Home.resource + PlayerResources.player3resource >= resourceCount && CharacterSelect.gravedigger && !BuildHealth.gravedigger
						|| Home.resource + PlayerResources.player3resource >= resourceCount && CharacterSelect.mountainman && !BuildHealth.mountainman
						|| Home.resource + PlayerResources.player3resource >= resourceCount && CharacterSelect.grimkey && !BuildHealth.grimkey) {

						label.material = white;
						text.material = white;
					} else {
						label.material = red;
						text.material = red;
					}
				}
			}

			//PLAYER 4
			if (bs.player == 4) {
				// Same checks again, using the player 4 stock.
				if (resource) {
					if (Home.resource + PlayerResources.player4resource >= resourceCount) {
						label.material = white;
						text.material = white;
					} else {
						label.material = red;
						text.material = red;
					}
				}

				if (food) {
					if (Home.food + PlayerResources.player4rawfood >= foodCount) {
						label.material = white;
						text.material = white;
					} else {
						label.material = red;
						text.material = red;
					}
				}

				if (builder) {
					if (Home.resource + PlayerResources.player4resource >= resourceCount && CharacterSelect.sheriff && !BuildHealth.sheriff
						|| Home.resource + PlayerResources.player4resource >= resourceCount && CharacterSelect.farmer && !BuildHealth.farmer
						|| Home.resource + PlayerResources.player4resource >= resourceCount && CharacterSelect.counselor && !BuildHealth.counselor
						|| Home.resource + PlayerResources.player4resource >= resourceCount && CharacterSelect.drunk && !BuildHealth.drunk
						|| Home.resource + PlayerResources.player4resource >= resourceCount && CharacterSelect.housewife && !BuildHealth.housewife
						|| Home.resource + PlayerResources.player4resource >= resourceCount && CharacterSelect.jock && !BuildHealth.jock
						|| Home.resource + PlayerResources.player4resource >= resourceCount && CharacterSelect.nurse && !BuildHealth.nurse
						|| Home.resource + PlayerResources.player4resource >= resourceCount && CharacterSelect.girlscout && !BuildHealth.girlscout
						|| Home.resource + PlayerResources.player4resource >= resourceCount && CharacterSelect.gravedigger && !BuildHealth.gravedigger
						|| Home.resource + PlayerResources.player4resource >= resourceCount && CharacterSelect.mountainman && !BuildHealth.mountainman
						|| Home.resource + PlayerResources.player4resource >= resourceCount && CharacterSelect.grimkey && !BuildHealth.grimkey) {

						label.material = white;
						text.material = white;
					} else {
						label.material = red;
						text.material = red;
					}
				}
			}
		}
	}
}
