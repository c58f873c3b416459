using UnityEngine;

/// <summary>
/// Writes all four players' food, resource and max-bullet counts every frame. All twelve TextMesh
/// fields must be assigned, or Update throws.
/// </summary>
public class ResourceHud : MonoBehaviour {


	public TextMesh p1Food;//Food status
	public TextMesh p1Resource;//Resource status
	public TextMesh p1Bullets;//ammo status
	public Renderer p1slot1;//Equipment hud
	public Renderer p1slot2;
	public Renderer p1slot3;
	private int p1slot1held;
	private int p1slot2held;
	private int p1slot3held;



	public TextMesh p2Food;//Food status
	public TextMesh p2Resource;//Resource status
	public TextMesh p2Bullets;//ammo status
	public Renderer p2slot1;//Equipment hud
	public Renderer p2slot2;
	public Renderer p2slot3;
	private int p2slot1held;
	private int p2slot2held;
	private int p2slot3held;



	public TextMesh p3Food;//Food status
	public TextMesh p3Resource;//Resource status
	public TextMesh p3Bullets;//ammo status
	public Renderer p3slot1;//Equipment hud
	public Renderer p3slot2;
	public Renderer p3slot3;
	private int p3slot1held;
	private int p3slot2held;
	private int p3slot3held;



	public TextMesh p4Food;//Food status
	public TextMesh p4Resource;//Resource status
	public TextMesh p4Bullets;//ammo status
	public Renderer p4slot1;//Equipment hud
	public Renderer p4slot2;
	public Renderer p4slot3;
	private int p4slot1held;
	private int p4slot2held;
	private int p4slot3held;


	/// <summary>
	/// The slot renderers, held counters and item materials are not referenced in this class.
	/// </summary>
	public Material item0, item1, item2, item3, item4;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

		p1Food.text = PlayerResources.player1rawfood.ToString();
		p2Food.text = PlayerResources.player2rawfood.ToString();
		p3Food.text = PlayerResources.player3rawfood.ToString();
		p4Food.text = PlayerResources.player4rawfood.ToString();


		p1Resource.text = PlayerResources.player1resource.ToString();
		p2Resource.text = PlayerResources.player2resource.ToString();
		p3Resource.text = PlayerResources.player3resource.ToString();
		p4Resource.text = PlayerResources.player4resource.ToString();

		// Only the maximum is written, after a slash, so the current ammo count is expected to sit
		// beside this text.
		p1Bullets.text = "/" + PlayerResources.player1maxbullet.ToString();
		p2Bullets.text = "/" + PlayerResources.player2maxbullet.ToString();
		p3Bullets.text = "/" + PlayerResources.player3maxbullet.ToString();
		p4Bullets.text = "/" + PlayerResources.player4maxbullet.ToString();

	}
}
