/*
 * Mirrors four static reserve flags onto their indicator objects every frame and sizes four fill
 * bars from Car.gas. Being static, the res flags are shared with every other script that reads or
 * sets them, such as the fuel caps in StreetCar. Each bar covers one 25-unit band of fuel above
 * 100, so the bars fill one after another as Car.gas climbs from 100 to 200.
 */
using UnityEngine;

public class Gas : MonoBehaviour {
    /// <summary>
    /// Each flag stands for one reserve; StreetCar raises the fuel cap to 125, 150, 175 or 200 for
    /// the matching flag.
    /// </summary>
    public static bool res1;
    public static bool res2;
    public static bool res3;
    public static bool res4;
    public GameObject res1obj;
    public GameObject res2obj;
    public GameObject res3obj;
    public GameObject res4obj;
    public GameObject fill1;
    public GameObject fill2;
    public GameObject fill3;
    public GameObject fill4;

    void Start () {
    }

    void Update () {
        // SetActive is only called when the state differs from the flag, so an object already in
        // the right state is left alone.
        if (res1 == true) {
			if (res1obj.activeSelf == false) {
				res1obj.SetActive(true);
			}
    	} else {
    		if (res1obj.activeSelf == true) {
		  		res1obj.SetActive(false);
			}
		}

		if (res2 == true) {
			if (res2obj.activeSelf == false) {
			    res2obj.SetActive(true);
			}
		} else {
		    if (res2obj.activeSelf == true) {
			    res2obj.SetActive(false);
			}
		}

		if (res3 == true) {
			if (res3obj.activeSelf == false) {
			    res3obj.SetActive(true);
			}
		} else {
			if (res3obj.activeSelf == true) {
			    res3obj.SetActive(false);
			}
		}

		if (res4 == true) {
			if (res4obj.activeSelf == false) {
			    res4obj.SetActive(true);
			}
		} else {
			if (res4obj.activeSelf == true) {
			    res4obj.SetActive(false);
			}
		}
			// Each call passes one bar's 25-unit band of Car.gas (100–125, 125–150, 150–175,
			// 175–200) and the output range 0 to 1.15.
			float fillBar1 = Car.gas.Remap(100,125,0,1.15f);
			float fillBar2 = Car.gas.Remap(125,150,0,1.15f);
			float fillBar3 = Car.gas.Remap(150,175,0,1.15f);
			float fillBar4 = Car.gas.Remap(175,200,0,1.15f);
			// The clamps keep each height between 0 and 1.15 whatever Remap returns for fuel
			// outside a bar's band.
			if (fillBar1 < 0) {
				fillBar1 = 0;
			} 
			if (fillBar2 < 0) {
				fillBar2 = 0;
			} 
			if (fillBar3 < 0) {
				fillBar3 = 0;
			} 
			if (fillBar4 < 0) {
				fillBar4 = 0;
			} 
			if (fillBar1 > 1.15f) {
				fillBar1 = 1.15f;
			} 
			if (fillBar2 > 1.15f) {
				fillBar2 = 1.15f;
			} 
			if (fillBar3 > 1.15f) {
				fillBar3 = 1.15f;
			} 
			if (fillBar4 > 1.15f) {
				fillBar4 = 1.15f;
			} 
			// Only the y scale changes; x and z are read back and kept.
			fill1.transform.localScale = new Vector3(fill1.transform.localScale.x,fillBar1,fill1.transform.localScale.z);
			fill2.transform.localScale = new Vector3(fill2.transform.localScale.x,fillBar2,fill2.transform.localScale.z);
			fill3.transform.localScale = new Vector3(fill3.transform.localScale.x,fillBar3,fill3.transform.localScale.z);
			fill4.transform.localScale = new Vector3(fill4.transform.localScale.x,fillBar4,fill4.transform.localScale.z);
        }
}
