/*
 * Each frame, tints this wheel icon's sprite from shared selection state. The alpha shows whether
 * its index is the chosen one. The colour comes from static unlock and death flags on
 * CharacterSelect and from SaveOptions.difficulty. The colour is kept in the col field between
 * frames, so a frame that sets no colour reuses the last one.
 */
using UnityEngine;
				
public class CharacterSelectWheel : MonoBehaviour
{
	public CharacterSelect chars;
	public int character;
	SpriteRenderer sprite;
	float alpha;
	float color;
	public bool credits;
	/// <summary>
	/// Starts as all zeros, so a locked character within range that has never been coloured stays
	/// black.
	/// </summary>
	Color col;
	
	void Start () 
	{
		sprite=GetComponent<SpriteRenderer>();
	}

	/// <summary>
	/// Indices 0 to 11 each check one unlock flag. An unlocked character is white unless its death
	/// flag is set and difficulty is 4 or more, which makes it red. A locked character or any other
	/// index leaves col unchanged.
	/// </summary>
	void CheckAvailable()
	{
		if(character==0 && CharacterSelect.survivor==true)
			{
				if(CharacterSelect.survivorDead==false || SaveOptions.difficulty<4) {col.r=1;col.g=1;col.b=1;}
				else {col.r=1;col.g=0;col.b=0; }
			}
		else if(character==1 && CharacterSelect.sheriff==true)
			{
				if(CharacterSelect.sheriffDead==false || SaveOptions.difficulty<4) {col.r=1;col.g=1;col.b=1;}
				else {col.r=1;col.g=0;col.b=0; }
			}
		else if(character==2 && CharacterSelect.farmer==true)
			{
				if(CharacterSelect.farmerDead==false || SaveOptions.difficulty<4) {col.r=1;col.g=1;col.b=1;}
				else {col.r=1;col.g=0;col.b=0; }
			}		
		else if(character==3 && CharacterSelect.counselor==true)
			{
				if(CharacterSelect.counselorDead==false || SaveOptions.difficulty<4) {col.r=1;col.g=1;col.b=1;}
				else {col.r=1;col.g=0;col.b=0; }
			}				
		else if(character==4 && CharacterSelect.drunk==true)
			{
				if(CharacterSelect.drunkDead==false || SaveOptions.difficulty<4) {col.r=1;col.g=1;col.b=1;}
				else {col.r=1;col.g=0;col.b=0; }
			}				
		else if(character==5 && CharacterSelect.housewife==true)
			{
				if(CharacterSelect.housewifeDead==false || SaveOptions.difficulty<4) {col.r=1;col.g=1;col.b=1;}
				else {col.r=1;col.g=0;col.b=0; }
			}			
		else if(character==6 && CharacterSelect.jock==true)
			{
				if(CharacterSelect.jockDead==false || SaveOptions.difficulty<4) {col.r=1;col.g=1;col.b=1;}
				else {col.r=1;col.g=0;col.b=0; }
			}		
		else if(character==7 && CharacterSelect.nurse==true)
			{
				if(CharacterSelect.nurseDead==false || SaveOptions.difficulty<4) {col.r=1;col.g=1;col.b=1;}
				else {col.r=1;col.g=0;col.b=0; }
			}
		else if(character==8 && CharacterSelect.girlscout==true)
			{
				if(CharacterSelect.girlscoutDead==false || SaveOptions.difficulty<4) {col.r=1;col.g=1;col.b=1;}
				else {col.r=1;col.g=0;col.b=0; }
			}
		else if(character==9 && CharacterSelect.gravedigger==true)
			{
				if(CharacterSelect.gravediggerDead==false || SaveOptions.difficulty<4) {col.r=1;col.g=1;col.b=1;}
				else {col.r=1;col.g=0;col.b=0; }
			}	
		else if(character==10 && CharacterSelect.mountainman==true)
			{
				if(CharacterSelect.mountainmanDead==false || SaveOptions.difficulty<4) {col.r=1;col.g=1;col.b=1;}
				else {col.r=1;col.g=0;col.b=0; }
			}				
		else if(character==11 && CharacterSelect.grimkey==true)
			{
				if(CharacterSelect.grimkeyDead==false || SaveOptions.difficulty<4) {col.r=1;col.g=1;col.b=1;}
				else {col.r=1;col.g=0;col.b=0; }
			}					
	}
	
	void Update () 
	{
		if(chars.chosen==character) {alpha=1; }

		else				 {alpha=0.2f; }
		
		// The test is strictly greater, so maxCharacters itself is still in range. For example,
		// with maxCharacters 5, index 6 and above turn black. Setting credits skips this and
		// always colours by availability.
		if(character>chars.maxCharacters && credits==false) {col.r=0;col.g=0;col.b=0; }
		else 												{ CheckAvailable();	}
		
		// The alpha comes from the chosen-character test above.
		sprite.color=new Color(col.r,col.g,col.b,alpha);
	}
}
