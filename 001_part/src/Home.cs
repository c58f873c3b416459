/*
 * Holds the home's shared stock, level and health in static fields and loads starting values from
 * a CSVTable on this object. Each frame it caps stock by level, raises level to at least 1, floors
 * stock at zero and swaps the normal and ghost visuals while building is under way.
 */
using UnityEngine;

public class Home : MonoBehaviour {

	public static int resource;
	public static int food;
	public static int level = 1;

	public static bool started = false;
	public static bool building;
	public static bool reset = false;
	public static float health = 3f;
	public static float healthMax = 3f;
	public static bool moved;
	public static bool bed;
	public GameObject bubble;
	public GameObject bubbleGhost;
	public GameObject planks;
	public GameObject ghostplanks;

	/// <summary>
	/// The CSV loads once per run, since started is static and stays true. Health then follows
	/// level: level 1 or below gives 3, level 2 gives 6 and level 3 gives 9, while any higher level
	/// keeps the previous health.
	/// </summary>
	void Start () {
		if (!started && Game.newGame) {
			ReadCSV ();
			started = true; 
		}
		if (level <= 1) 
		{
			healthMax = 3f;
			health = 3f;
		}
		if (level == 2) 
		{
			healthMax = 6f;
			health = 6f;
		}
		if (level == 3) 
		{
			healthMax = 9f;
			health = 9f;
		}
		if (level < 1) 
		{
			level = 1;
		}
	}

	/// <summary>
	/// int.Parse throws on text that is not a whole number, so each Home_ entry must hold one.
	/// </summary>
	void ReadCSV(){
		CSVTable table = transform.GetComponent<CSVTable>();	
		
		if ( table != null )
		{			
			resource = int.Parse( table.Find_id("Home_Resource").value);
			food = int.Parse( table.Find_id("Home_Food").value);	
			level = int.Parse( table.Find_id("Home_Level").value);	
		}
	}

	/// <summary>
	/// Resource and food caps are 250/50, 500/75 and 999/99 for levels 1 to 3; other levels get no
	/// cap, and the zero floor runs last.
	/// </summary>
	void Update () {
		if(level == 1) {
				if (resource > 250) {
					resource = 250;
				}
				if (food > 50) {
					food = 50;	
				}
			}
		if(level == 2) {
				if (resource > 500) {
					resource = 500;
				}
				if (food > 75) {
					food = 75;	
				}
			}
		if(level == 3) {
				if (resource > 999) {
					resource = 999;
				}
				if (food > 99) {
					food = 99;	
				}
			}

			if (reset)
			{
				ReadCSV();
				reset = false;
			}
			if (level < 1) 
			{
				level = 1;
			}
			// building is true while any of the four players builds or Place.placing is set; the
			// ghost bubble and planks show only when that holds and HerdSystem.time is above 15.
			if(PlayerManager.p1Build || PlayerManager.p2Build || PlayerManager.p3Build || PlayerManager.p4Build){building = true;}else if(Place.placing){building = true;}else{building = false;}
			if(building && HerdSystem.time>15){
				if(bubbleGhost!=null){
					if(!bubbleGhost.activeSelf){
						bubbleGhost.SetActive(true);
					}
				}
				if(bubble!=null){
					if(bubble.activeSelf){
						bubble.SetActive(false);
					}
				}
				if(planks!=null){
					if(planks.activeSelf){
						planks.SetActive(false);
					}
				}
				if(ghostplanks!=null){
					if(!ghostplanks.activeSelf){
						ghostplanks.SetActive(true);
					}
				}
			}else{
				if(bubbleGhost!=null){
					if(bubbleGhost.activeSelf){
						bubbleGhost.SetActive(false);
					}
				}
				if(bubble!=null){
					if(!bubble.activeSelf){
						bubble.SetActive(true);
					}
				}
				if(planks!=null){
					if(!planks.activeSelf){
						planks.SetActive(true);
					}
				}
				if(ghostplanks!=null){
					if(ghostplanks.activeSelf){
						ghostplanks.SetActive(false);
					}
				}
			}
			if (resource < 0) 
			{
				resource = 0;
			}
			if (food < 0) 
			{
				food = 0;
			}
	}
}
