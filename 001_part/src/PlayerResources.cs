/*
 * Keeps per-player stock, food, ammunition, health and level for four players in static fields,
 * plus a shared bones count. Each component instance serves the player set by its player field: at
 * the start of a new game it loads that player's values from a CSVTable on the same object, and
 * each frame it shows that player's resource and raw food on two TextMeshes. Every instance then
 * clamps all four players' values using caps chosen by Home.level, so the caps apply whichever
 * player an instance serves.
 */
using UnityEngine;


public class PlayerResources : MonoBehaviour {

	/// <summary>
	/// Fields are grouped by player number 1 to 4, and each method picks a group by comparing
	/// player, so each group has its own branch in every method.
	/// </summary>
	public static int player1resource;
	public static int player1rawfood;
	public static int player1food;
	public static int player1loadedbullet;
	public static int player1maxbullet;
	public static float player1health;
	public static int player1level;

	public static int player2resource;
	public static int player2rawfood;
	public static int player2food;
	public static int player2loadedbullet;
	public static int player2maxbullet;
	public static float player2health;
	public static int player2level;

	public static int player3resource;
	public static int player3rawfood;
	public static int player3food;
	public static int player3loadedbullet;
	public static int player3maxbullet;
	public static float player3health;
	public static int player3level;

	public static int player4resource;
	public static int player4rawfood;
	public static int player4food;
	public static int player4loadedbullet;
	public static int player4maxbullet;
	public static float player4health;
	public static int player4level;

	/// <summary>
	/// Shared across players; capped at 999 every frame and not floored here.
	/// </summary>
	public static int bones;

	public TextMesh resourceText;
	public TextMesh rawfoodText;
	/// <summary>
	/// Selects which static group this instance loads and displays; values other than 1 to 4 load
	/// nothing and leave the text unchanged.
	/// </summary>
	public int player = 1;

	/// <summary>
	/// Without Game.newGame the statics keep whatever values they already hold.
	/// </summary>
	void Start () {
		if (Game.newGame) {
			ReadCSV ();
		}
	}

	/// <summary>
	/// Keys are built from player, so player 2 looks up Player2_Resource, Player2_Raw, Player2_Food
	/// and Player2_Level; loaded and max bullets and health are not read here. int.Parse throws on
	/// any non-integer value.
	/// </summary>
	void ReadCSV(){
		CSVTable table = transform.GetComponent<CSVTable>();	
			
		if ( table != null )
		{
			if(player == 1){			
				player1resource = int.Parse( table.Find_id("Player"+player+"_Resource").value);
				player1rawfood = int.Parse( table.Find_id("Player"+player+"_Raw").value);
				player1food = int.Parse( table.Find_id("Player"+player+"_Food").value);
				player1level = int.Parse( table.Find_id("Player"+player+"_Level").value);
			}else if(player == 2){
				player2resource = int.Parse( table.Find_id("Player"+player+"_Resource").value);
				player2rawfood = int.Parse( table.Find_id("Player"+player+"_Raw").value);
				player2food = int.Parse( table.Find_id("Player"+player+"_Food").value);
				player2level = int.Parse( table.Find_id("Player"+player+"_Level").value);
			}else if(player == 3){
				player3resource = int.Parse( table.Find_id("Player"+player+"_Resource").value);
				player3rawfood = int.Parse( table.Find_id("Player"+player+"_Raw").value);
				player3food = int.Parse( table.Find_id("Player"+player+"_Food").value);	
				player3level = int.Parse( table.Find_id("Player"+player+"_Level").value);
			}else if(player == 4){
				player4resource = int.Parse( table.Find_id("Player"+player+"_Resource").value);
				player4rawfood = int.Parse( table.Find_id("Player"+player+"_Raw").value);
				player4food = int.Parse( table.Find_id("Player"+player+"_Food").value);
				player4level = int.Parse( table.Find_id("Player"+player+"_Level").value);
			}
		}
	}
				
	/// <summary>
	/// resourceText and rawfoodText must both be assigned in the Inspector, since their text is
	/// written without a null check.
	/// </summary>
	void Update () {
		if(player == 1){	
			resourceText.text = player1resource.ToString();
			rawfoodText.text = player1rawfood.ToString();
		}else if(player == 2){
			resourceText.text = player2resource.ToString();
			rawfoodText.text = player2rawfood.ToString();
		}else if(player == 3){
			resourceText.text = player3resource.ToString();
			rawfoodText.text = player3rawfood.ToString();
		}else if(player == 4){
			resourceText.text = player4resource.ToString();
			rawfoodText.text = player4rawfood.ToString();
		}
		// Limits runs after the display update, so a value above its cap can show for one frame
		// before it is clamped.
		Limits ();
	}

	/// <summary>
	/// Caps per Home.level are resource 99/199/299, raw food 25/50/99 and max bullets 99/199/299
	/// for levels 1 to 3, with food 5 and loaded bullets 6 at each of those levels. With Home.level
	/// 2 and player3rawfood at 60, it becomes 50. Other levels skip all these caps; there are no
	/// lower bounds and health is not limited.
	/// </summary>
	void Limits()
	{
		if(Home.level == 1){
			if (player1resource > 99) 
			{
				player1resource = 99;
			}
			if (player1rawfood > 25) 
			{
				player1rawfood = 25;
			}
			if (player1food > 5) 
			{
				player1food = 5;
			}
			if (player1loadedbullet > 6) 
			{
				player1loadedbullet = 6;
			}
			if (player1maxbullet > 99) 
			{
				player1maxbullet = 99;
			}
	
			// Players 2 to 4 get the same caps as player 1 at each level.
			if (player2resource > 99) 
			{
				player2resource = 99;
			}
			if (player2rawfood > 25) 
			{
				player2rawfood = 25;
			}
			if (player2food > 5) 
			{
				player2food = 5;
			}
			if (player2loadedbullet > 6) 
			{
				player2loadedbullet = 6;
			}
			if (player2maxbullet > 99) 
			{
				player2maxbullet = 99;
			}

			if (player3resource > 99) 
			{
				player3resource = 99;
			}
			if (player3rawfood > 25) 
			{
				player3rawfood = 25;
			}
			if (player3food > 5) 
			{
				player3food = 5;
			}
			if (player3loadedbullet > 6) 
			{
				player3loadedbullet = 6;
			}
			if (player3maxbullet > 99) 
			{
				player3maxbullet = 99;
			}
			
			if (player4resource > 99) 
			{
				player4resource = 99;
			}
			if (player4rawfood > 25) 
			{
				player4rawfood = 25;
			}
			if (player4food > 5) 
			{
				player4food = 5;
			}
			if (player4loadedbullet > 6) 
			{
				player4loadedbullet = 6;
			}
			if (player4maxbullet > 99) 
			{
				player4maxbullet = 99;
			}
		}else if(Home.level == 2){
			if (player1resource > 199) 
			{
				player1resource = 199;
			}
			if (player1rawfood > 50) 
			{
				player1rawfood = 50;
			}
			if (player1food > 5) 
			{
				player1food = 5;
			}
			if (player1loadedbullet > 6) 
			{
				player1loadedbullet = 6;
			}
			if (player1maxbullet > 199) 
			{
				player1maxbullet = 199;
			}
			
			if (player2resource > 199) 
			{
				player2resource = 199;
			}
			if (player2rawfood > 50) 
			{
				player2rawfood = 50;
			}
			if (player2food > 5) 
			{
				player2food = 5;
			}
			if (player2loadedbullet > 6) 
			{
				player2loadedbullet = 6;
			}
			if (player2maxbullet > 199) 
			{
				player2maxbullet = 199;
			}
			
			if (player3resource > 199) 
			{
				player3resource = 199;
			}
			if (player3rawfood > 50) 
			{
				player3rawfood = 50;
			}
			if (player3food > 5) 
			{
				player3food = 5;
			}
			if (player3loadedbullet > 6) 
			{
				player3loadedbullet = 6;
			}
			if (player3maxbullet > 199) 
			{
				player3maxbullet = 199;
			}
			
			if (player4resource > 199) 
			{
				player4resource = 199;
			}
			if (player4rawfood > 50) 
			{
				player4rawfood = 50;
			}
			if (player4food > 5) 
			{
				player4food = 5;
			}
			if (player4loadedbullet > 6) 
			{
				player4loadedbullet = 6;
			}
			if (player4maxbullet > 199) 
			{
				player4maxbullet = 199;
			}
		}else if(Home.level == 3){
			if (player1resource > 299) 
			{
				player1resource = 299;
			}
			if (player1rawfood > 99) 
			{
				player1rawfood = 99;
			}
			if (player1food > 5) 
			{
				player1food = 5;
			}
			if (player1loadedbullet > 6) 
			{
				player1loadedbullet = 6;
			}
			if (player1maxbullet > 299) 
			{
				player1maxbullet = 299;
			}
			
			if (player2resource > 299) 
			{
				player2resource = 299;
			}
			if (player2rawfood > 99) 
			{
				player2rawfood = 99;
			}
			if (player2food > 5) 
			{
				player2food = 5;
			}
			if (player2loadedbullet > 6) 
			{
				player2loadedbullet = 6;
			}
			if (player2maxbullet > 299) 
			{
				player2maxbullet = 299;
			}
			
			if (player3resource > 299) 
			{
				player3resource = 299;
			}
			if (player3rawfood > 99) 
			{
				player3rawfood = 99;
			}
			if (player3food > 5) 
			{
				player3food = 5;
			}
			if (player3loadedbullet > 6) 
			{
				player3loadedbullet = 6;
			}
			if (player3maxbullet > 299) 
			{
				player3maxbullet = 299;
			}
			
			if (player4resource > 299) 
			{
				player4resource = 299;
			}
			if (player4rawfood > 99) 
			{
				player4rawfood = 99;
			}
			if (player4food > 5) 
			{
				player4food = 5;
			}
			if (player4loadedbullet > 6) 
			{
				player4loadedbullet = 6;
			}
			if (player4maxbullet > 299) 
			{
				player4maxbullet = 299;
			}
		}

		// Level and bones caps sit outside the Home.level branches, so they apply even when
		// Home.level is outside 1 to 3.
		if (player1level > 99) 
		{
			player1level = 99;
		}

		if (player2level > 99) 
		{
			player2level = 99;
		}

		if (player3level > 99) 
		{
			player3level = 99;
		}

		if (player4level > 99) 
		{
			player4level = 99;
		}

		if (bones > 999) 
		{
			bones = 999;
		}
			
	}
}
