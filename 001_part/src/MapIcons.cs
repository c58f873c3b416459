/*
 * Keeps the map overlay in step with the game state each frame. The car icon is put on the map
 * node at index carpos. A shard icon shows while its Shards flag is false, and the monolith shows
 * only when all three flags are true. The car follows the node whose name matches
 * MapManager.currentMap, but only while Car.driver is above zero.
 */
using UnityEngine;

public class MapIcons : MonoBehaviour {

	public GameObject caveshard;
	public GameObject cryptshard;
	public GameObject hospitalshard;
	public GameObject monolith;
	public GameObject car;
	public GameObject[] map;
	/// <summary>
	/// Static, so the last driven node is kept when nobody is driving and shared by every instance.
	/// The default of 16 needs map to hold at least 17 nodes.
	/// </summary>
	public static int carpos = 16;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// The icon is only moved when its position differs from the node's.
		if(car.transform.position != new Vector3(map[carpos].transform.position.x, map[carpos].transform.position.y, map[carpos].transform.position.z)){
			car.transform.position = new Vector3(map[carpos].transform.position.x, map[carpos].transform.position.y, map[carpos].transform.position.z);
		}
		if(!Shards.cave){
			if(!caveshard.activeSelf){
				caveshard.SetActive(true);
			}
		}else{
			if(caveshard.activeSelf){
				caveshard.SetActive(false);
			}
		}
		if(!Shards.crypt){
			if(!cryptshard.activeSelf){
				cryptshard.SetActive(true);
			}
		}else{
			if(cryptshard.activeSelf){
				cryptshard.SetActive(false);
			}
		}
		if(!Shards.hospital){
			if(!hospitalshard.activeSelf){
				hospitalshard.SetActive(true);
			}
		}else{
			if(hospitalshard.activeSelf){
				hospitalshard.SetActive(false);
			}
		}
		if(Shards.cave && Shards.crypt && Shards.hospital){
			if(!monolith.activeSelf){
				monolith.SetActive(true);
			}
		}else{
			if(monolith.activeSelf){
				monolith.SetActive(false);
			}
		}
		for (int i = 0; i < map.Length; i++){
			// Each node's name must parse as an integer, or int.Parse throws. When the names
			// repeat, the last matching index wins.
			if(int.Parse(map[i].transform.name) == MapManager.currentMap && Car.driver > 0){
				car.transform.position = new Vector3(map[i].transform.position.x, map[i].transform.position.y, map[i].transform.position.z);
				carpos = i;
			}
		}
	}
}
