/*
 * Runs the character picker for one of up to four players. It keeps a zero-based index over twelve
 * character slots and skips any slot that is locked, or dead at difficulty 4 or higher. Each frame
 * it shows the stat sprite and skin sprite for that index. The unlock and death flags are static,
 * so every picker instance shares them. OnEnable and Start load the index from PlayerManager's
 * one-based values, Update clamps it against the limit from SetMax and steps it with PrevAvailable
 * or NextAvailable, and ChooseAvailable writes an accepted choice back as index plus one.
 * OnDisable copies the last viewed character to the player's own renderer.
 */
using UnityEngine;

public class CharacterSelect : MonoBehaviour {
	
	
	
	
	
	/// <summary>
	/// Zero-based index used to read sprite, sprite1, sprite2, sprite3 and stats. Indices 0 to 11
	/// match the twelve unlock flags below, in declaration order. PlayerManager stores the same
	/// choice one-based, so loads subtract 1 and ChooseAvailable adds 1 back.
	/// </summary>
	public int chosen;
	
	/// <summary>
	/// Highest index that navigation may reach. SetMax only ever raises it, and Update wraps chosen
	/// to 0 when it goes above it. Every sprite array and stats must have at least maxCharacters +
	/// 1 entries.
	/// </summary>
	public int maxCharacters;
	
	/// <summary>
	/// Preview renderer that Update refreshes every frame with the current index and this player's
	/// skin.
	/// </summary>
	public SpriteRenderer chosenSprite;
	
	/// <summary>
	/// Per-player renderers that keep showing a player's character. Each instance writes only the
	/// one matching its player value, in OnEnable, Start and OnDisable.
	/// </summary>
	public SpriteRenderer p1Chosen;
	public SpriteRenderer p2Chosen;
	public SpriteRenderer p3Chosen;
	public SpriteRenderer p4Chosen;
	
	/// <summary>
	/// Player slot from 1 to 4. It selects which PlayerManager fields, Players skin value and
	/// MapChooser dead flag are used. Any other value matches no player branch, so nothing is
	/// loaded, shown per player or saved.
	/// </summary>
	public int player = 1;
	
	/// <summary>
	/// One array per skin, indexed by chosen. Players skin value 0 reads sprite, 1 reads sprite1, 2
	/// reads sprite2 and 3 reads sprite3.
	/// </summary>
	public Sprite[] sprite;
	public Sprite[] sprite1;
	public Sprite[] sprite2;
	public Sprite[] sprite3;
	
	/// <summary>
	/// Shows stats[chosen]. It is set before the skin branches, so it updates for any player value.
	/// </summary>
	public SpriteRenderer characterStat;
	
	public Sprite[] stats;
	
	/// <summary>
	/// Static unlock flags shared by every picker instance. A false flag makes its index be skipped
	/// by navigation and refused by ChooseAvailable. Only survivor starts true, so index 0 is the
	/// one character available by default.
	/// </summary>
	public static bool survivor = true;
	public static bool sheriff;
	public static bool farmer;
	public static bool counselor;
	public static bool drunk;
	public static bool housewife;
	public static bool jock;
	public static bool nurse;
	public static bool girlscout;
	public static bool gravedigger;
	public static bool mountainman;
	public static bool grimkey;
	
	/// <summary>
	/// Death flags. They are read only when SaveOptions.difficulty is 4 or higher; below that, a
	/// dead character stays selectable.
	/// </summary>
	public static bool survivorDead;
	public static bool sheriffDead;
	public static bool farmerDead;
	public static bool counselorDead;
	public static bool drunkDead;
	public static bool housewifeDead;
	public static bool jockDead;
	public static bool nurseDead;
	public static bool girlscoutDead;
	public static bool gravediggerDead;
	public static bool mountainmanDead;
	public static bool grimkeyDead;
	
	public bool moved;
	
	
	/// <summary>
	/// Overwrites all twelve unlock flags from a CSVTable on the same GameObject. Any value above
	/// zero counts as unlocked, so 1 unlocks and 0 or a negative value locks. float.Parse throws on
	/// text it cannot read as a number, which leaves the flags after that id unchanged.
	/// </summary>
	void ReadCSV(){
		
		
		
		// A missing Unity component tests as false, so the whole read is skipped and the flags
		// keep their values when this GameObject has no CSVTable.
		CSVTable csv = transform.GetComponent<CSVTable>();
		if(csv){
		
		if(float.Parse(csv.Find_id("Survivor").value) > 0){
			survivor = true;
		}else{
			survivor = false;
		}
		
		
		if(float.Parse(csv.Find_id("Sheriff").value) > 0){
			sheriff = true;
		}else{
			sheriff = false;
		}
		
		if(float.Parse(csv.Find_id("Farmer").value) > 0){
			farmer = true;
		}else{
			farmer = false;
		}
		
		if(float.Parse(csv.Find_id("Counselor").value) > 0){
			counselor = true;
		}else{
			counselor = false;
		}
		
		if(float.Parse(csv.Find_id("Drunk").value) > 0){
			drunk = true;
		}else{
			drunk = false;
		}
		
		if(float.Parse(csv.Find_id("Housewife").value) > 0){
			housewife = true;
		}else{
			housewife = false;
		}
		
		if(float.Parse(csv.Find_id("Jock").value) > 0){
			jock = true;
		}else{
			jock = false;
		}
		
		if(float.Parse(csv.Find_id("Nurse").value) > 0){
			nurse = true;
		}else{
			nurse = false;
		}
		
		if(float.Parse(csv.Find_id("GirlScout").value) > 0){
			girlscout = true;
		}else{
			girlscout = false;
		}
		
		if(float.Parse(csv.Find_id("Gravedigger").value) > 0){
			gravedigger = true;
		}else{
			gravedigger = false;
		}
		
		if(float.Parse(csv.Find_id("MountainMan").value) > 0){
			mountainman = true;
		}else{
			mountainman = false;
		}
		
		if(float.Parse(csv.Find_id("Grimkey").value) > 0){
			grimkey = true;
		}else{
			grimkey = false;
		}
		
		}
	}
	
	/// <summary>
	/// Restores the index from PlayerManager's current value for this player on every enable, and
	/// puts that character in the player's own renderer. On the first enable Unity runs OnEnable
	/// before Start, so Start then replaces the index with the confirmed player value.
	/// </summary>
	void OnEnable () {
		
		if(player == 1){
			chosen = PlayerManager.currentOne-1;
			
		}
		
		if(player == 2){
			chosen = PlayerManager.currentTwo-1;
			
		}
		
		
		if(player == 3){
			chosen = PlayerManager.currentThree-1;
			
		}
		
		
		if(player == 4){
			chosen = PlayerManager.currentFour-1;
			
		}
		
		// A stored 0, which is what ChooseAvailable writes to the current value, gives -1 here and
		// is clamped to index 0. Nothing bounds the upper end, so a stored value beyond the array
		// lengths fails at the sprite lookup below.
		if(chosen < 0){
			chosen = 0;
		}
		
		
		// Skin values 0 to 3 pick the array; any other skin value leaves the renderer unchanged.
		// Update keeps the skins in that range by wrapping them.
		if(player == 1){
		if(Players.p1Skin == 0){
			p1Chosen.sprite = sprite[chosen];
		}
		
		if(Players.p1Skin == 1){
			p1Chosen.sprite = sprite1[chosen];
		}
		
		if(Players.p1Skin == 2){
			p1Chosen.sprite = sprite2[chosen];
		}
		
		if(Players.p1Skin == 3){
			p1Chosen.sprite = sprite3[chosen];
		}
		
		}
		
		if(player == 2){
		if(Players.p2Skin == 0){
			p2Chosen.sprite = sprite[chosen];
		}
		
		if(Players.p2Skin == 1){
			p2Chosen.sprite = sprite1[chosen];
		}
		
		if(Players.p2Skin == 2){
			p2Chosen.sprite = sprite2[chosen];
		}
		
		if(Players.p2Skin == 3){
			p2Chosen.sprite = sprite3[chosen];
		}
		
		}
		
		
		if(player == 3){
		if(Players.p3Skin == 0){
			p3Chosen.sprite = sprite[chosen];
		}
		
		if(Players.p3Skin == 1){
			p3Chosen.sprite = sprite1[chosen];
		}
		
		if(Players.p3Skin == 2){
			p3Chosen.sprite = sprite2[chosen];
		}
		
		if(Players.p3Skin == 3){
			p3Chosen.sprite = sprite3[chosen];
		}
		
		}
		
		
		
		if(player == 4){
		if(Players.p4Skin == 0){
			p4Chosen.sprite = sprite[chosen];
		}
		
		if(Players.p4Skin == 1){
			p4Chosen.sprite = sprite1[chosen];
		}
		
		if(Players.p4Skin == 2){
			p4Chosen.sprite = sprite2[chosen];
		}
		
		if(Players.p4Skin == 3){
			p4Chosen.sprite = sprite3[chosen];
		}
		
		}
		
		
	}
	
	public bool changed;
	
	/// <summary>
	/// Runs once, after the first OnEnable, and loads the confirmed choice (playerOne and so on)
	/// rather than the current value. For example, playerTwo = 4 gives chosen 3 and shows the
	/// fourth entry of the skin array in p2Chosen.
	/// </summary>
	void Start () {
		if(player == 1){
			chosen = PlayerManager.playerOne-1;
			
		}
		
		if(player == 2){
			chosen = PlayerManager.playerTwo-1;
			
		}
		
		
		if(player == 3){
			chosen = PlayerManager.playerThree-1;
			
		}
		
		
		if(player == 4){
			chosen = PlayerManager.playerFour-1;
			
		}
		
		// A stored 0 gives -1 and is clamped to index 0, as in OnEnable.
		if(chosen < 0){
			chosen = 0;
		}
		
		
		
		
		// Same skin lookup as OnEnable, now using the confirmed index.
		if(player == 1){
		if(Players.p1Skin == 0){
			p1Chosen.sprite = sprite[chosen];
		}
		
		if(Players.p1Skin == 1){
			p1Chosen.sprite = sprite1[chosen];
		}
		
		if(Players.p1Skin == 2){
			p1Chosen.sprite = sprite2[chosen];
		}
		
		if(Players.p1Skin == 3){
			p1Chosen.sprite = sprite3[chosen];
		}
		
		}
		
		if(player == 2){
		if(Players.p2Skin == 0){
			p2Chosen.sprite = sprite[chosen];
		}
		
		if(Players.p2Skin == 1){
			p2Chosen.sprite = sprite1[chosen];
		}
		
		if(Players.p2Skin == 2){
			p2Chosen.sprite = sprite2[chosen];
		}
		
		if(Players.p2Skin == 3){
			p2Chosen.sprite = sprite3[chosen];
		}
		
		}
		
		
		if(player == 3){
		if(Players.p3Skin == 0){
			p3Chosen.sprite = sprite[chosen];
		}
		
		if(Players.p3Skin == 1){
			p3Chosen.sprite = sprite1[chosen];
		}
		
		if(Players.p3Skin == 2){
			p3Chosen.sprite = sprite2[chosen];
		}
		
		if(Players.p3Skin == 3){
			p3Chosen.sprite = sprite3[chosen];
		}
		
		}
		
		
		
		if(player == 4){
		if(Players.p4Skin == 0){
			p4Chosen.sprite = sprite[chosen];
		}
		
		if(Players.p4Skin == 1){
			p4Chosen.sprite = sprite1[chosen];
		}
		
		if(Players.p4Skin == 2){
			p4Chosen.sprite = sprite2[chosen];
		}
		
		if(Players.p4Skin == 3){
			p4Chosen.sprite = sprite3[chosen];
		}
		
		}
		
		if(Game.newGame){
			
		}
		
	}
	/// <summary>
	/// Raises maxCharacters to the highest index whose character is unlocked and, at difficulty 4
	/// or higher, not dead. It never lowers the value. Example at difficulty 2, with survivor,
	/// sheriff and nurse unlocked and maxCharacters at 0: the sheriff check sets 1 and the nurse
	/// check sets 7. Indices 0 to 7 are then reachable, and the step methods skip the locked ones
	/// in between.
	/// </summary>
	void SetMax(){
		
		// At difficulty 4 or higher a dead character counts as absent, so a dead top character
		// does not raise the limit. Lower difficulties ignore the death flags.
		if(SaveOptions.difficulty >= 4){
		
		// Has an effect only when maxCharacters is negative, since 0 is the lowest index.
		if(survivor && !survivorDead && maxCharacters < 0){
			maxCharacters = 0;
		}
		
		if(sheriff && !sheriffDead && maxCharacters < 1){
			maxCharacters = 1;
		}
		
		
		if(farmer && !farmerDead && maxCharacters < 2){
			maxCharacters = 2;
		}
		
		if(counselor && !counselorDead && maxCharacters < 3){
			maxCharacters = 3;
		}
		
		if(drunk && !drunkDead && maxCharacters < 4){
			maxCharacters = 4;
		}
		
		
		if(housewife && !housewifeDead && maxCharacters < 5){
			maxCharacters = 5;
		}
		
		if(jock && !jockDead && maxCharacters < 6){
			maxCharacters = 6;
		}
		
		
		if(nurse && !nurseDead && maxCharacters < 7){
			maxCharacters = 7;
		}
		
		if(girlscout && !girlscoutDead && maxCharacters < 8){
			maxCharacters = 8;
		}
		
		
		if(gravedigger && !gravediggerDead && maxCharacters < 9){
			maxCharacters = 9;
		}
		
		if(mountainman && !mountainmanDead && maxCharacters < 10){
			maxCharacters = 10;
		}
		
		if(grimkey && !grimkeyDead && maxCharacters < 11){
			maxCharacters = 11;
		}
		
		}else{
			
			
		if(survivor && maxCharacters < 0){
			maxCharacters = 0;
		}
		
		if(sheriff && maxCharacters < 1){
			maxCharacters = 1;
		}
		
		
		if(farmer && maxCharacters < 2){
			maxCharacters = 2;
		}
		
		if(counselor && maxCharacters < 3){
			maxCharacters = 3;
		}
		
		if(drunk && maxCharacters < 4){
			maxCharacters = 4;
		}
		
		
		if(housewife && maxCharacters < 5){
			maxCharacters = 5;
		}
		
		if(jock && maxCharacters < 6){
			maxCharacters = 6;
		}
		
		
		if(nurse && maxCharacters < 7){
			maxCharacters = 7;
		}
		
		if(girlscout && maxCharacters < 8){
			maxCharacters = 8;
		}
		
		
		if(gravedigger && maxCharacters < 9){
			maxCharacters = 9;
		}
		
		if(mountainman && maxCharacters < 10){
			maxCharacters = 10;
		}
		
		if(grimkey && maxCharacters < 11){
			maxCharacters = 11;
		}
			
			
		}
		
	}
	
	public bool movedKey;
	
	/// <summary>
	/// Direction of the automatic skip: true walks down with PrevAvailable, false walks up with
	/// NextAvailable. Update sets it whenever chosen is 0, and nothing here sets it back to false.
	/// </summary>
	public bool left;
	
	
	/// <summary>
	/// If the current index is locked, or dead at difficulty 4 or higher, steps down by one; from
	/// index 0 it wraps to maxCharacters. It moves one step per call and Update calls it each
	/// frame. For example, chosen 5 with 5 and 4 locked becomes 4 on one frame and 3 on the next,
	/// then stays if 3 is available. An available or out-of-range index is left as it is.
	/// </summary>
	void PrevAvailable(){
		if((chosen == 0 && !survivor) || (chosen == 0 && survivor && survivorDead && SaveOptions.difficulty >= 4))
			chosen = maxCharacters;
		else if((chosen == 1 && !sheriff) || (chosen == 1 && sheriff && sheriffDead && SaveOptions.difficulty >= 4))
			 chosen--;
		else if((chosen == 2 && !farmer)  || (chosen == 2 && farmer && farmerDead && SaveOptions.difficulty >= 4))
			 chosen--;
		else if((chosen == 3 && !counselor)  || (chosen == 3 && counselor && counselorDead  && SaveOptions.difficulty >= 4))
			 chosen--;
		else if((chosen == 4 && !drunk)   || (chosen == 4 && drunk && drunkDead  && SaveOptions.difficulty >= 4))
			 chosen--;
		else if((chosen == 5 && !housewife)  || (chosen == 5 && housewife && housewifeDead && SaveOptions.difficulty >= 4))
			 chosen--;
		else if((chosen == 6 && !jock)   || (chosen == 6 && jock && jockDead && SaveOptions.difficulty >= 4))
			 chosen--;
		else if((chosen == 7 && !nurse)   || (chosen == 7 && nurse && nurseDead && SaveOptions.difficulty >= 4))
			chosen--;
		else if((chosen == 8 && !girlscout)   || (chosen == 8 && girlscout && girlscoutDead && SaveOptions.difficulty >= 4))
			 chosen--;
		else if((chosen == 9 && !gravedigger)   || (chosen == 9 && gravedigger && gravediggerDead && SaveOptions.difficulty >= 4))
			chosen--;
		else if((chosen == 10 && !mountainman)   || (chosen == 10 && mountainman && mountainmanDead && SaveOptions.difficulty >= 4))
			 chosen--;
		else if((chosen == 11 && !grimkey)   || (chosen == 11 && grimkey && grimkeyDead && SaveOptions.difficulty >= 4))
			 chosen--;
		
	}
	
	/// <summary>
	/// Steps forward by one when the current index is locked, or dead at difficulty 4 or above.
	/// Stepping past 11 or past maxCharacters is caught by the wrap to 0 in Update before the
	/// arrays are read.
	/// </summary>
	void NextAvailable(){
		// Each call moves at most one step, so Update crosses a run of blocked indices one frame
		// at a time; an available index is left unchanged.
		if((chosen == 0 && !survivor) || (chosen == 0 && survivor && survivorDead && SaveOptions.difficulty >= 4))
			chosen++;
		else if((chosen == 1 && !sheriff) || (chosen == 1 && sheriff && sheriffDead && SaveOptions.difficulty >= 4))
			chosen++;
		else if((chosen == 2 && !farmer)  || (chosen == 2 && farmer && farmerDead && SaveOptions.difficulty >= 4))
			chosen++;
		else if((chosen == 3 && !counselor)  || (chosen == 3 && counselor && counselorDead && SaveOptions.difficulty >= 4))
			chosen++;
		else if((chosen == 4 && !drunk)   || (chosen == 4 && drunk && drunkDead && SaveOptions.difficulty >= 4))
			chosen++;
		else if((chosen == 5 && !housewife)  || (chosen == 5 && housewife && housewifeDead && SaveOptions.difficulty >= 4))
			chosen++;
		else if((chosen == 6 && !jock)   || (chosen == 6 && jock && jockDead && SaveOptions.difficulty >= 4))
			chosen++;
		else if((chosen == 7 && !nurse)   || (chosen == 7 && nurse && nurseDead && SaveOptions.difficulty >= 4))
			chosen++;
		else if((chosen == 8 && !girlscout)   || (chosen == 8 && girlscout && girlscoutDead && SaveOptions.difficulty >= 4))
			chosen++;
		else if((chosen == 9 && !gravedigger)   || (chosen == 9 && gravedigger && gravediggerDead && SaveOptions.difficulty >= 4))
			chosen++;
		else if((chosen == 10 && !mountainman)   || (chosen == 10 && mountainman && mountainmanDead && SaveOptions.difficulty >= 4))
			chosen++;
		else if((chosen == 11 && !grimkey)   || (chosen == 11 && grimkey && grimkeyDead && SaveOptions.difficulty >= 4))
			chosen++;
	}
	
	/// <summary>
	/// Confirms the current index for this player. It first resets the player's current value to 0
	/// and closes the player's settings box. It then stores chosen + 1 as the player's choice and
	/// clears that player's MapChooser dead flag, but only if the character is unlocked and either
	/// difficulty is below 4 or the character is not dead. A blocked index stores nothing, so the
	/// earlier choice stays. For example, chosen 3 with counselor unlocked stores 4, which Start
	/// later turns back into index 3.
	/// </summary>
	public void ChooseAvailable(){
		
		
		// This reset happens whether or not the choice is accepted. Unless other code changes the
		// value first, the next OnEnable reads 0 and starts at index 0.
		if(player == 1){
			PlayerManager.currentOne = 0;
			PlayerManager.p1SettingsBox = false;
		}
		
		if(player == 2){
			PlayerManager.currentTwo = 0;
			PlayerManager.p2SettingsBox = false;
		}
		
		
		if(player == 3){
			PlayerManager.currentThree = 0;
			PlayerManager.p3SettingsBox = false;
		}
		
		
		if(player == 4){
			PlayerManager.currentFour = 0;
			PlayerManager.p4SettingsBox = false;
		}
		
		// Below difficulty 4 the survivor's death flag is cleared; the other death flags are left
		// as they are.
		if(SaveOptions.difficulty < 4){
			survivorDead = false;
		}
		// Each branch tests one index: unlocked at difficulty below 4, or unlocked and alive at 4
		// or higher. Since chosen has a single value, at most one branch runs.
		if((chosen == 0 && survivor && SaveOptions.difficulty < 4) || (chosen == 0 && survivor && SaveOptions.difficulty >= 4 && !survivorDead)){
				if(player == 1){
					PlayerManager.playerOne = chosen+1;
					MapChooser.player1Dead = false;
				}
				
				
				if(player == 2){
					PlayerManager.playerTwo = chosen+1;
					MapChooser.player2Dead = false;
				}
				
				
				if(player == 3){
					PlayerManager.playerThree = chosen+1;
					MapChooser.player3Dead = false;
				}
				
				
				
				if(player == 4){
					PlayerManager.playerFour = chosen+1;
					MapChooser.player4Dead = false;
				}
		}
		else if((chosen == 1 && sheriff && SaveOptions.difficulty < 4) || (chosen == 1 && sheriff && SaveOptions.difficulty >= 4 && !sheriffDead)){
				if(player == 1){
					PlayerManager.playerOne = chosen+1;
					MapChooser.player1Dead = false;
				}
				
				
				if(player == 2){
					PlayerManager.playerTwo = chosen+1;
					MapChooser.player2Dead = false;
				}
				
				
				if(player == 3){
					PlayerManager.playerThree = chosen+1;
					MapChooser.player3Dead = false;
				}
				
				
				
				if(player == 4){
					PlayerManager.playerFour = chosen+1;
					MapChooser.player4Dead = false;
				}
		}else if((chosen == 2 && farmer  && SaveOptions.difficulty < 4) || (chosen == 2 && farmer  && SaveOptions.difficulty >= 4 && !farmerDead)){
			
			if(player == 1){
					PlayerManager.playerOne = chosen+1;
					MapChooser.player1Dead = false;
				}
				
				
				if(player == 2){
					PlayerManager.playerTwo = chosen+1;
					MapChooser.player2Dead = false;
				}
				
				
				if(player == 3){
					PlayerManager.playerThree = chosen+1;
					MapChooser.player3Dead = false;
				}
				
				
				
				if(player == 4){
					PlayerManager.playerFour = chosen+1;
					MapChooser.player4Dead = false;
				}
			
		}else if((chosen == 3 && counselor  && SaveOptions.difficulty < 4) || (chosen == 3 && counselor  && SaveOptions.difficulty >= 4 && !counselorDead)){
			
			if(player == 1){
					PlayerManager.playerOne = chosen+1;
					MapChooser.player1Dead = false;
				}
				
				
				if(player == 2){
					PlayerManager.playerTwo = chosen+1;
					MapChooser.player2Dead = false;
				}
				
				
				if(player == 3){
					PlayerManager.playerThree = chosen+1;
					MapChooser.player3Dead = false;
				}
				
				
				
				if(player == 4){
					PlayerManager.playerFour = chosen+1;
					MapChooser.player4Dead = false;
				}
			
		}else if((chosen == 4 && drunk   && SaveOptions.difficulty < 4) || (chosen == 4 && drunk   && SaveOptions.difficulty >= 4 && !drunkDead)){
			
			if(player == 1){
					PlayerManager.playerOne = chosen+1;
					MapChooser.player1Dead = false;
				}
				
				
				if(player == 2){
					PlayerManager.playerTwo = chosen+1;
					MapChooser.player2Dead = false;
				}
				
				
				if(player == 3){
					PlayerManager.playerThree = chosen+1;
					MapChooser.player3Dead = false;
				}
				
				
				
				if(player == 4){
					PlayerManager.playerFour = chosen+1;
					MapChooser.player4Dead = false;
				}
			
		}else if((chosen == 5 && housewife   && SaveOptions.difficulty < 4) || (chosen == 5 && housewife   && SaveOptions.difficulty >= 4 && !housewifeDead)){
			
			if(player == 1){
					PlayerManager.playerOne = chosen+1;
					MapChooser.player1Dead = false;
				}
				
				
				if(player == 2){
					PlayerManager.playerTwo = chosen+1;
					MapChooser.player2Dead = false;
				}
				
				
				if(player == 3){
					PlayerManager.playerThree = chosen+1;
					MapChooser.player3Dead = false;
				}
				
				
				
				if(player == 4){
					PlayerManager.playerFour = chosen+1;
					MapChooser.player4Dead = false;
				}
			
		}else if((chosen == 6 && jock  && SaveOptions.difficulty < 4) || (chosen == 6 && jock  && SaveOptions.difficulty >= 4 && !jockDead)){
			
			if(player == 1){
					PlayerManager.playerOne = chosen+1;
					MapChooser.player1Dead = false;
				}
				
				
				if(player == 2){
					PlayerManager.playerTwo = chosen+1;
					MapChooser.player2Dead = false;
				}
				
				
				if(player == 3){
					PlayerManager.playerThree = chosen+1;
					MapChooser.player3Dead = false;
				}
				
				
				
				if(player == 4){
					PlayerManager.playerFour = chosen+1;
					MapChooser.player4Dead = false;
				}
			
		}else if((chosen == 7 && nurse  && SaveOptions.difficulty < 4) || (chosen == 7 && nurse  && SaveOptions.difficulty >= 4 && !nurseDead)){
			
			if(player == 1){
					PlayerManager.playerOne = chosen+1;
					MapChooser.player1Dead = false;
				}
				
				
				if(player == 2){
					PlayerManager.playerTwo = chosen+1;
					MapChooser.player2Dead = false;
				}
				
				
				if(player == 3){
					PlayerManager.playerThree = chosen+1;
					MapChooser.player3Dead = false;
				}
				
				
				
				if(player == 4){
					PlayerManager.playerFour = chosen+1;
					MapChooser.player4Dead = false;
				}
			
		}else if((chosen == 8 && girlscout  && SaveOptions.difficulty < 4) || (chosen == 8 && girlscout  && SaveOptions.difficulty >= 4 && !girlscoutDead)){
			
			if(player == 1){
					PlayerManager.playerOne = chosen+1;
					MapChooser.player1Dead = false;
				}
				
				
				if(player == 2){
					PlayerManager.playerTwo = chosen+1;
					MapChooser.player2Dead = false;
				}
				
				
				if(player == 3){
					PlayerManager.playerThree = chosen+1;
					MapChooser.player3Dead = false;
				}
				
				
				
				if(player == 4){
					PlayerManager.playerFour = chosen+1;
					MapChooser.player4Dead = false;
				}
			
		}else if((chosen == 9 && gravedigger   && SaveOptions.difficulty < 4) || (chosen == 9 && gravedigger   && SaveOptions.difficulty >= 4 && !gravediggerDead)){
			
			
			if(player == 1){
					PlayerManager.playerOne = chosen+1;
					MapChooser.player1Dead = false;
				}
				
				
				if(player == 2){
					PlayerManager.playerTwo = chosen+1;
					MapChooser.player2Dead = false;
				}
				
				
				if(player == 3){
					PlayerManager.playerThree = chosen+1;
					MapChooser.player3Dead = false;
				}
				
				
				
				if(player == 4){
					PlayerManager.playerFour = chosen+1;
					MapChooser.player4Dead = false;
				}
			
		}else if((chosen == 10 && mountainman   && SaveOptions.difficulty < 4) || (chosen == 10 && mountainman   && SaveOptions.difficulty >= 4 && !mountainmanDead)){
			
			
			if(player == 1){
					PlayerManager.playerOne = chosen+1;
					MapChooser.player1Dead = false;
				}
				
				
				if(player == 2){
					PlayerManager.playerTwo = chosen+1;
					MapChooser.player2Dead = false;
				}
				
				
				if(player == 3){
					PlayerManager.playerThree = chosen+1;
					MapChooser.player3Dead = false;
				}
				
				
				
				if(player == 4){
					PlayerManager.playerFour = chosen+1;
					MapChooser.player4Dead = false;
				}
			
		}else if((chosen == 11 && grimkey  && SaveOptions.difficulty < 4) || (chosen == 11 && grimkey  && SaveOptions.difficulty >= 4 && !grimkeyDead)){
			
			if(player == 1){
					PlayerManager.playerOne = chosen+1;
					MapChooser.player1Dead = false;
				}
				
				
				if(player == 2){
					PlayerManager.playerTwo = chosen+1;
					MapChooser.player2Dead = false;
				}
				
				
				if(player == 3){
					PlayerManager.playerThree = chosen+1;
					MapChooser.player3Dead = false;
				}
				
				
				
				if(player == 4){
					PlayerManager.playerFour = chosen+1;
					MapChooser.player4Dead = false;
				}
			
		}
		
		
	}
	
	
	/// <summary>
	/// Each frame it refreshes the limit, wraps the index and the skins, and skips one blocked slot
	/// in the current direction. It then shows the stat and skin sprites for the result. SetMax
	/// runs first so that both wraps use the current limit.
	/// </summary>
	void Update () {
		
		
		SetMax();
		
		if(chosen == 0){
			left = true;
		}
		
		// Wraps an index that other code pushed past the limit back to 0 before the step methods
		// run, since they only match indices 0 to 11. For example, maxCharacters 7 and chosen 8
		// becomes 0.
		if(chosen > maxCharacters){
			chosen = 0;
		}
		
		// Skins cycle through 0 to 3: a value above 3 wraps to 0 and one below 0 wraps to 3, so
		// the skin branches below always match one array.
		if(Players.p1Skin > 3){
			Players.p1Skin = 0;
		}
		
		if(Players.p2Skin > 3){
			Players.p2Skin = 0;
		}
		
		if(Players.p3Skin > 3){
			Players.p3Skin = 0;
		}
		
		if(Players.p4Skin > 3){
			Players.p4Skin = 0;
		}
		
		if(Players.p1Skin < 0){
			Players.p1Skin = 3;
		}
		
		if(Players.p2Skin < 0){
			Players.p2Skin = 3;
		}
		
		if(Players.p3Skin < 0){
			Players.p3Skin = 3;
		}
		
		if(Players.p4Skin < 0){
			Players.p4Skin = 3;
		}
		
		
		// Only one step happens per frame. The result may still be blocked this frame; it is shown
		// anyway until later frames move past it.
		if(left){
			PrevAvailable();
		}else{
			NextAvailable();
		}
		
		
		
		
		// NextAvailable can step to maxCharacters + 1, or to 12 from a blocked 11, and that wraps
		// to 0 here.
		if(chosen > maxCharacters){
			chosen = 0;
		}
		
		// Guards against a negative index set by other code; the step methods never produce one
		// from a limit of 0 or more.
		if(chosen < 0){
			chosen = 0;
		}
		
		// stats must have an entry for every index up to maxCharacters.
		characterStat.sprite = stats[chosen];
		
		if(player == 1){
		if(Players.p1Skin == 0){
			chosenSprite.sprite = sprite[chosen];
		}
		
		if(Players.p1Skin == 1){
			chosenSprite.sprite = sprite1[chosen];
		}
		
		if(Players.p1Skin == 2){
			chosenSprite.sprite = sprite2[chosen];
		}
		
		if(Players.p1Skin == 3){
			chosenSprite.sprite = sprite3[chosen];
		}
		
		}
		
		if(player == 2){
		if(Players.p2Skin == 0){
			chosenSprite.sprite = sprite[chosen];
		}
		
		if(Players.p2Skin == 1){
			chosenSprite.sprite = sprite1[chosen];
		}
		
		if(Players.p2Skin == 2){
			chosenSprite.sprite = sprite2[chosen];
		}
		
		if(Players.p2Skin == 3){
			chosenSprite.sprite = sprite3[chosen];
		}
		
		}
		
		
		if(player == 3){
		if(Players.p3Skin == 0){
			chosenSprite.sprite = sprite[chosen];
		}
		
		if(Players.p3Skin == 1){
			chosenSprite.sprite = sprite1[chosen];
		}
		
		if(Players.p3Skin == 2){
			chosenSprite.sprite = sprite2[chosen];
		}
		
		if(Players.p3Skin == 3){
			chosenSprite.sprite = sprite3[chosen];
		}
		
		}
		
		
		
		if(player == 4){
		if(Players.p4Skin == 0){
			chosenSprite.sprite = sprite[chosen];
		}
		
		if(Players.p4Skin == 1){
			chosenSprite.sprite = sprite1[chosen];
		}
		
		if(Players.p4Skin == 2){
			chosenSprite.sprite = sprite2[chosen];
		}
		
		if(Players.p4Skin == 3){
			chosenSprite.sprite = sprite3[chosen];
		}
		
		}
	}
	
	
	/// <summary>
	/// Copies the last viewed index, with the current skin, into this player's own renderer when
	/// the picker is disabled. This happens whether or not ChooseAvailable accepted that index.
	/// </summary>
	void OnDisable(){
		if(player == 1){
		if(Players.p1Skin == 0){
			p1Chosen.sprite = sprite[chosen];
		}
		
		if(Players.p1Skin == 1){
			p1Chosen.sprite = sprite1[chosen];
		}
		
		if(Players.p1Skin == 2){
			p1Chosen.sprite = sprite2[chosen];
		}
		
		if(Players.p1Skin == 3){
			p1Chosen.sprite = sprite3[chosen];
		}
		
		}
		
		if(player == 2){
		if(Players.p2Skin == 0){
			p2Chosen.sprite = sprite[chosen];
		}
		
		if(Players.p2Skin == 1){
			p2Chosen.sprite = sprite1[chosen];
		}
		
		if(Players.p2Skin == 2){
			p2Chosen.sprite = sprite2[chosen];
		}
		
		if(Players.p2Skin == 3){
			p2Chosen.sprite = sprite3[chosen];
		}
		
		}
		
		
		if(player == 3){
		if(Players.p3Skin == 0){
			p3Chosen.sprite = sprite[chosen];
		}
		
		if(Players.p3Skin == 1){
			p3Chosen.sprite = sprite1[chosen];
		}
		
		if(Players.p3Skin == 2){
			p3Chosen.sprite = sprite2[chosen];
		}
		
		if(Players.p3Skin == 3){
			p3Chosen.sprite = sprite3[chosen];
		}
		
		}
		
		
		
		if(player == 4){
		if(Players.p4Skin == 0){
			p4Chosen.sprite = sprite[chosen];
		}
		
		if(Players.p4Skin == 1){
			p4Chosen.sprite = sprite1[chosen];
		}
		
		if(Players.p4Skin == 2){
			p4Chosen.sprite = sprite2[chosen];
		}
		
		if(Players.p4Skin == 3){
			p4Chosen.sprite = sprite3[chosen];
		}
		
		}
		
	}
	
}
