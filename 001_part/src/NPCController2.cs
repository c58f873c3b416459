/*
 * Drives a survivor NPC. The survivor is removed at start, and again any later frame, when
 * CharacterSelect already marks its character available. Otherwise it attaches to a Player-tagged
 * object that enters its trigger, shows a dialog, and once complete follows that player and walks
 * to a fixed home point, where it makes its character selectable and destroys itself. Seven static
 * active flags serve as slots shared by all survivors: a trigger claims the first free one, and
 * the instance records it in slot so FreeSlot and OnDestroy release only their own. Zombies
 * entering the trigger become targets, which AttackTarget shoots on a cooldown timer started in
 * Start.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using System.Collections;
using System.Collections.Generic;

public class NPCController2 : MonoBehaviour {
	public GameObject targetPlayer;
	public GameObject targetZombie;
	public GameObject targetLook;
	public float npcSpeed;
	public float minDist;
	private Quaternion smoothRotate;
	public float maxDist=10;
	public GameObject bullet;
	public GameObject flash;
	public GameObject sound;
	public GameObject gun;
	public float cooldown;
	public SurvivorAnim anim;
	public bool dontshoot;
	public bool home;
	private bool follow;
	private Vector3 homelocation;
	private int active;
	private int slot;
	private bool placed;
	public static bool active1;
	public static bool active2;
	public static bool active3;
	public static bool active4;
	public static bool active5;
	public static bool active6;
	public static bool active7;
	public int character;
	public GameObject dialog;
	public bool town;
	public bool arrived;
	public bool complete;
	public bool started;
	public static bool nurseplaced;
	public static bool diggerplaced;
	public static bool savednurse;
	public static bool saveddigger;
	private bool completed;
	private bool currentactive;
	private CameraPan campan;

	/// <summary>
	/// These flags are static, so a destroyed survivor releases only the slot and placement
	/// it holds itself.
	/// </summary>
	void OnDestroy () {
		// A duplicate nurse or digger that destroys itself in Start never sets placed, so its
		// destruction leaves the first instance's claim in place.
		if(placed && character==7){nurseplaced=false;}
		if(placed && character==9){diggerplaced=false;}
		FreeSlot();
	}

	/// <summary>
	/// slot is 0 when nothing is held, so this is then a no-op. Resetting it to 0 keeps a repeat
	/// call from clearing a flag another survivor has claimed since.
	/// </summary>
	private void FreeSlot()
	{
		if(slot==1){active1=false;}
		if(slot==2){active2=false;}
		if(slot==3){active3=false;}
		if(slot==4){active4=false;}
		if(slot==5){active5=false;}
		if(slot==6){active6=false;}
		if(slot==7){active7=false;}
		slot=0;
	}

	void Start () {
		smoothRotate = transform.rotation;
		GameObject cams = GameObject.Find("Cameras");
		if(cams){
			campan=cams.GetComponent<CameraPan>();
		}
		// Destroy is deferred to the end of the frame, so the rest of Start still runs for an
		// object removed here. A nurse or digger removed here can still claim its placed flag
		// below, and OnDestroy then releases it.
		if(character==1 && CharacterSelect.sheriff)
		{
			Destroy(this.gameObject);
		}
		else
		if(character==2 && CharacterSelect.farmer)
		{
			Destroy(this.gameObject);
		}
		else
		if(character==3 && CharacterSelect.counselor)
		{
			Destroy(this.gameObject);
		}
		else
		if(character==4 && CharacterSelect.drunk)
		{
			Destroy(this.gameObject);
		}
		else
		if(character==5 && CharacterSelect.housewife)
		{
			Destroy(this.gameObject);
		}
		else
		if(character==6 && CharacterSelect.jock)
		{
			Destroy(this.gameObject);
		}
		else
		if(character==7 && CharacterSelect.nurse || character==7 && savednurse==false && SceneManager.GetActiveScene().buildIndex==2 || character==7 && SceneManager.GetActiveScene().buildIndex>9)
		{
			// The nurse is removed in three cases: it is already selectable, it is not yet saved
			// while the active scene is build index 2, or the scene's build index is above 9. The
			// digger case below uses the same three cases.
			Destroy(this.gameObject);
		}
		else
		if(character==8 && CharacterSelect.girlscout)
		{
			Destroy(this.gameObject);
		}
		else
		if(character==9 && CharacterSelect.gravedigger || character==9 && saveddigger==false && SceneManager.GetActiveScene().buildIndex==2 || character==9 && SceneManager.GetActiveScene().buildIndex>9)
		{
			Destroy(this.gameObject);
		}
		else
		if(character==10 && CharacterSelect.mountainman)
		{
			Destroy(this.gameObject);
		}
		else
		if(character==11 && CharacterSelect.grimkey)
		{
			Destroy(this.gameObject);
		}
		// Only one nurse and one digger can stay. The first to start sets the static flag, and any
		// later one destroys itself until the holder's OnDestroy clears that flag.
		if(character==7)
		{
			if(nurseplaced)
			{
				Destroy(this.gameObject);
			}
			else
			{
				nurseplaced=true;
				placed=true;
			}
		}
		if(character==9)
		{
			if(diggerplaced)
			{
				Destroy(this.gameObject);
			}
			else
			{
				diggerplaced=true;
				placed=true;
			}
		}
		// Update rewrites this name every frame: NPCQUEST while Car.driver is positive and the
		// quest is incomplete, NPC otherwise.
		this.transform.name="NPC";
		// With a delay of 0, AttackTarget runs at once and then every cooldown seconds; survivors
		// with dontshoot never start the timer.
		if(!dontshoot){InvokeRepeating("AttackTarget", 0f, cooldown);}
		// HeadHome walks the survivor to this fixed point and destroys it once it is within 1
		// unit.
		homelocation = new Vector3 (0f, 1f, -3.5f);
	}
	
	/// <summary>
	/// Hides the dialog five seconds after Update shows it on completion.
	/// </summary>
	IEnumerator Home () {
		yield return new WaitForSeconds(5);
		if(dialog.activeSelf){dialog.SetActive(false);}
	}
	
	/// <summary>
	/// Repeats Start's removal checks every frame, so a survivor disappears once its character
	/// becomes selectable; unlike Start, it has no case for a build index above 9.
	/// </summary>
	void Clear()
	{
		if(character==1 && CharacterSelect.sheriff)
		{
			Destroy(this.gameObject);
		}
		else
		if(character==2 && CharacterSelect.farmer)
		{
			Destroy(this.gameObject);
		}
		else
		if(character==3 && CharacterSelect.counselor)
		{
			Destroy(this.gameObject);
		}
		else
		if(character==4 && CharacterSelect.drunk)
		{
			Destroy(this.gameObject);
		}
		else
		if(character==5 && CharacterSelect.housewife)
		{
			Destroy(this.gameObject);
		}
		else
		if(character==6 && CharacterSelect.jock)
		{
			Destroy(this.gameObject);
		}
		else
		if(character==7 && CharacterSelect.nurse || character==7 && savednurse==false && SceneManager.GetActiveScene().buildIndex==2)
		{
			Destroy(this.gameObject);
		}
		else
		if(character==8 && CharacterSelect.girlscout)
		{
			Destroy(this.gameObject);
		}
		else
		if(character==9 && CharacterSelect.gravedigger || character==9 && saveddigger==false && SceneManager.GetActiveScene().buildIndex==2)
		{
			Destroy(this.gameObject);
		}
		else
		if(character==10 && CharacterSelect.mountainman)
		{
			Destroy(this.gameObject);
		}
		else
		if(character==11 && CharacterSelect.grimkey)
		{
			Destroy(this.gameObject);
		}
	}

	/// <summary>
	/// Counts the taken slots among all seven; Update uses a nonzero count only to latch
	/// currentactive.
	/// </summary>
	void ActiveCheck()
	{
		active=0;
		if(active1==true){active++;}
		if(active2==true){active++;}
		if(active3==true){active++;}
		if(active4==true){active++;}
		if(active5==true){active++;}
		if(active6==true){active++;}
		if(active7==true){active++;}
	}
	
	void Update () {
	ActiveCheck();
	if(Car.driver>0 && !complete){this.transform.name="NPCQUEST";}
	else
	{
	this.transform.name="NPC";
	}
	Clear();
	// currentactive latches true once any slot is taken while this survivor has a player. After
	// that, losing the player clears targetLook and releases this survivor's slot every frame.
	if(active>0){
		if(targetPlayer){
		currentactive=true;
		}
	}
	if(currentactive){
		if(!targetPlayer)
		{
		targetLook=null;

		// Frees the slot this survivor claimed.
		FreeSlot();
		}
	}

	// Each Car.npcincar flag marks its slot taken every frame, so a FreeSlot release of that slot
	// lasts only until this runs again while the car flag stays set.
	if(Car.npcincar1){active1=true;}
	if(Car.npcincar2){active2=true;}
	if(Car.npcincar3){active3=true;}
	if(Car.npcincar4){active4=true;}
	if(Car.npcincar5){active5=true;}
	if(Car.npcincar6){active6=true;}
	if(Car.npcincar7){active7=true;}

		// home takes priority over everything else: HeadHome moves or finishes the survivor, and
		// its slot is released in every frame that home is set.
		if(home){
			HeadHome();
			FreeSlot();
		}
		else
		if(targetPlayer!=null)
		{
			// Once complete, the dialog is shown once, Home hides it five seconds later, and the
			// survivor follows the player; before completion it only shows the dialog and marks
			// started.
			if(complete)
			{
				if(!follow){
				follow=true;
				}
				if(dialog && !completed){
					if(!dialog.activeSelf){dialog.SetActive(true);}
					StartCoroutine("Home");
					completed=true;
				}
			FollowTarget();
			}
			else
			if(dialog)
			{
				if(!started){started=true;}
				if(!dialog.activeSelf){dialog.SetActive(true);}		
			}
			// On map 124 the position freeze applied while no player is attached is lifted,
			// leaving X and Z rotation frozen; on other maps the constraints keep their last
			// value.
			if(MapManager.currentMap==124)
			{
				GetComponent<Rigidbody>().constraints = RigidbodyConstraints.None;
				GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezeRotationX| RigidbodyConstraints.FreezeRotationZ;
			}
		}
		else
		{
			// With no player the body is frozen in place. A survivor without a dialog counts as
			// complete at once, so its first contact with a player starts following straight away.
			GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezePosition| RigidbodyConstraints.FreezeRotationX| RigidbodyConstraints.FreezeRotationZ;
			if(!complete){
			if(dialog){if(dialog.activeSelf){dialog.SetActive(false);}}
			else
			{complete=true;}
			}
		}
		
		// When MapManager.targetMap is 0 and the followed player is alive, home is set, which
		// sends the survivor to homelocation. If that player is dead, following stops and the
		// player is dropped; a target named anything other than Player1 to Player4 is treated as
		// dead.
		if(follow){if(MapManager.targetMap==0 && targetPlayer!=null){
			if(targetPlayer.transform.name=="Player1"&&MapChooser.player1Dead==false || targetPlayer.transform.name=="Player2"&&MapChooser.player2Dead==false||targetPlayer.transform.name=="Player3"&&MapChooser.player3Dead==false||targetPlayer.transform.name=="Player4"&&MapChooser.player4Dead==false){
			if(!home){home=true;}
			}else{follow=false;targetPlayer=null;}
		}}

		// A zombie target takes precedence over the player for facing; with neither target,
		// animState is set to 30.
		if(targetZombie==null && targetPlayer!=null)
		{
			targetLook=targetPlayer;
			LookAtTarget();
		}
		if(targetZombie!=null)
		{
			targetLook=targetZombie;
			LookAtTarget();
		}
		
		if(targetZombie==null && targetPlayer==null){anim.animState=30;}
	}
	
	/// <summary>
	/// Acts only once complete. It moves straight toward homelocation at npcSpeed units per second,
	/// setting animState to 1 or 23 depending on dontshoot. Within 1 unit it makes the character
	/// selectable and destroys itself. Before completion it only zeroes the rotation.
	/// </summary>
	void HeadHome(){
	if(complete){
	    	float Dist = Vector3.Distance(homelocation, transform.position);
	    	if(Dist > 1f){
			if(dontshoot){anim.animState=1;}
			else{anim.animState=23;}
			transform.position = Vector3.MoveTowards(transform.position, homelocation, npcSpeed * Time.deltaTime);
			}
			else{
			CharacterAvailable();
			Destroy(this.gameObject);
			if(dontshoot){anim.animState=0;}
			else{anim.animState=20;}}
	}else{transform.eulerAngles = Vector3.zero;}
	}

	/// <summary>
	/// The nurse and the digger need two arrivals home: the first only sets savednurse or
	/// saveddigger, and the second makes the character selectable. The girl scout becomes
	/// selectable only if CounselorQuest.allsaved is already true.
	/// </summary>
	void CharacterAvailable()
	{
		if(character==1){CharacterSelect.sheriff=true;}
		else
		if(character==2){CharacterSelect.farmer=true;}
		else
		if(character==3){CharacterSelect.counselor=true;}
		else
		if(character==4){CharacterSelect.drunk=true;}
		else
		if(character==5){CharacterSelect.housewife=true;}
		else
		if(character==6){CharacterSelect.jock=true;}
		else
		if(character==7){
			if(savednurse){CharacterSelect.nurse=true;}else
			{savednurse=true;}
			}
		else
		if(character==8){
			if(CounselorQuest.allsaved){CharacterSelect.girlscout=true;}
			}
		else
		if(character==9){
			if(saveddigger){CharacterSelect.gravedigger=true;}else
			{saveddigger=true;}
			}
		else
		if(character==10){CharacterSelect.mountainman=true;}
		else
		if(character==11){CharacterSelect.grimkey=true;}
	}

	/// <summary>
	/// Moves by setting transform.position directly, not through the Rigidbody. Beyond maxDist the
	/// player is dropped; past minDist the survivor steps toward the player unless Car.npcincar1 is
	/// set; within minDist it stands. The targetPlayer check before moving covers the frame in
	/// which the player was just dropped.
	/// </summary>
	void FollowTarget()
	{
		if(targetPlayer){
	    	float Dist = Vector3.Distance(targetPlayer.transform.position, transform.position);
		// Moving beyond maxDist drops the player and frees this survivor's slot.
		if(Dist>maxDist){targetPlayer=null;
		targetLook=null;
		FreeSlot();}
	    	if(Dist > minDist && Car.npcincar1==false){
			if(dontshoot){anim.animState=1;}
			else{anim.animState=23;}
			if(targetPlayer){transform.position = Vector3.MoveTowards(transform.position, targetPlayer.transform.position, npcSpeed * Time.deltaTime);
			}
			}
			else
			{
			if(dontshoot){anim.animState=0;}
			else{anim.animState=20;}
			}
		}else{transform.rotation = Quaternion.identity;}
	}

	/// <summary>
	/// LookRotation from the target to this survivor faces away from it, and Slerp at 0.5 from the
	/// yaw-only rotation turns it halfway each frame. When not following a player, the rotation is
	/// reset to identity first, so smoothRotate starts from yaw 0.
	/// </summary>
	void LookAtTarget()
	{
		if(follow && targetPlayer){
		float Dist = Vector3.Distance(targetPlayer.transform.position, transform.position);
		if(Dist>maxDist){targetPlayer=null;targetLook=null;}
		}
		else
		{
		transform.rotation = Quaternion.identity;
		}
		smoothRotate.eulerAngles= new Vector3 (0, transform.eulerAngles.y, 0);
		if(home)
		{
		var r = Quaternion.LookRotation(transform.position - homelocation);
		transform.rotation = Quaternion.Slerp (smoothRotate, r, 0.5f);
		}
		else
		if(targetLook){
		var s = Quaternion.LookRotation(transform.position - targetLook.transform.position);
		transform.rotation = Quaternion.Slerp (smoothRotate, s, 0.5f);
		}
	}

	/// <summary>
	/// Casts 100 units downward, skipping layer 8. If the ground hit lies more than 1.5 units
	/// below, a downward force of 200 is added each physics step; with no hit in range, nothing is
	/// applied.
	/// </summary>
	void FixedUpdate()
	{
		int layerMask = 1 << 8;//PLAYER LAYER
		layerMask = ~layerMask;
		RaycastHit hit;
		if(Physics.Raycast(transform.position, -Vector3.up, out hit, 100, layerMask))
		{
		if(hit.distance>1.5f){GetComponent<Rigidbody>().AddForce(-Vector3.up*200);}
		}
	}

	/// <summary>
	/// Runs on the timer started in Start. The zombie target is dropped whenever the current map
	/// differs from the target map. Otherwise each call spawns a bullet, a sound and a flash object
	/// at the gun, and the flash is destroyed after one second.
	/// </summary>
	void AttackTarget()
	{
	if(MapManager.currentMap!=MapManager.targetMap){targetZombie=null;}
		if(targetZombie!=null)
		{
		anim.animState=22;
		
		Instantiate(bullet, gun.transform.position, gun.transform.rotation);
		Instantiate(sound, gun.transform.position, gun.transform.rotation);
		GameObject fl = Instantiate(flash, gun.transform.position, gun.transform.rotation);
		Destroy(fl, 1);
		anim.animState=20;
		}
	}

	void SetTargetPlayer(GameObject tP)
	{
		targetPlayer= tP;
	}

	void SetTargetZombie(GameObject tZ)
	{
		targetZombie= tZ;
	}

	public void ClearTarget()
	{
		targetPlayer=null;
	}
	
	/// <summary>
	/// An entering player claims the lowest free slot of the seven, but only if a slot is free and
	/// this survivor has no player yet; the camera then zooms onto this survivor. A zombie is taken
	/// only when none is held, so the first zombie in stays targeted until it is destroyed or
	/// dropped.
	/// </summary>
	void OnTriggerEnter(Collider other) {
		if(other.gameObject.tag == "Player") {
		   if(active1==false || active2==false || active3==false || active4==false || active5==false || active6==false || active7==false) {
			if(targetPlayer==null){
				if(active1==false){active1=true;slot=1;}
				else
				if(active2==false){active2=true;slot=2;}
				else
				if(active3==false){active3=true;slot=3;}
				else
				if(active4==false){active4=true;slot=4;}
				else
				if(active5==false){active5=true;slot=5;}
				else
				if(active6==false){active6=true;slot=6;}
				else
				if(active7==false){active7=true;slot=7;}

				SetTargetPlayer(other.gameObject);
				CameraPan.zoom=true;
				if(campan){campan.zoomtarget=transform;}
				}
			}
		} else
		    if(other.gameObject.tag == "Zombie")
		    {
			if(targetZombie==null){SetTargetZombie(other.gameObject);}
		    }
	}
	
	/// <summary>
	/// A leaving player turns off the static zoom but leaves campan.zoomtarget unchanged.
	/// </summary>
	void OnTriggerExit(Collider other) {
		if(other.gameObject.tag == "Player") {
			CameraPan.zoom=false;
		}
	}
}
