/*
 * Shows HerdSystem.level with digit objects. number holds a first-digit object for each index, and
 * numberTwo a second-digit object. Below 10, Number turns on number[level] alone and centres one.
 * From 10 up, both holders are shown and spread ±0.003 apart on local X, and TwoNumbers turns on
 * the tens entry in number and the units entry in numberTwo. Activation is switched only when the
 * state differs, so no redundant SetActive calls are made each frame.
 */
using UnityEngine;

public class HerdNumber : MonoBehaviour {

	public GameObject one;
	public GameObject two;
	public GameObject[] number;
	public GameObject[] numberTwo;


	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

		// The two-digit branch also turns two back on, and the single-digit branch turns it off.
		if (HerdSystem.level > 9) {
			if (!one.activeSelf) one.SetActive(true);
			if (!two.activeSelf) two.SetActive(true);
			TwoNumbers();

			one.transform.localPosition = new Vector3(.003f, -.005f, 0);
			two.transform.localPosition = new Vector3(-.003f, -.005f, 0);


		} else {
			if (!one.activeSelf) one.SetActive(true);
			if (two.activeSelf) two.SetActive(false);

			Number ();
			one.transform.localPosition = new Vector3(0, -.005f, 0);
		}
	}

	void Number() {
		for (int i = 0; i < number.Length; i++) {
			// numberTwo is indexed with the same i, so it needs at least as many entries as
			// number. A negative level turns on no digit.
			if (HerdSystem.level == i) {
				if (!number[i].activeSelf) number[i].SetActive(true);
			} else if (number[i].activeSelf) number[i].SetActive(false);

			if (numberTwo[i].activeSelf) numberTwo[i].SetActive(false);
		}
	}

	void TwoNumbers() {

		for (int i = 0; i < number.Length; i++) {

			// The ten blocks run in ascending order inside the same loop pass and write the same
			// number[i] and numberTwo[i]. The highest block whose threshold the level reaches
			// decides the final state. For level 25: the 10 block turns on number[1] and finds no
			// units match (25 - 10 = 15). Then the 20 block turns number[1] off, turns number[2]
			// on, and turns numberTwo[5] on.
			if (HerdSystem.level >= 10) {
				if (i != 1) {
					if (number[i].activeSelf) number[i].SetActive (false);
				}
				else {
					if (!number[1].activeSelf) number[1].SetActive (true);
				}

				// The units digit is the level minus this block's tens value, so level 13 here
				// selects numberTwo[3].
				if (HerdSystem.level - 10 == i) {
					if (!numberTwo[i].activeSelf) numberTwo[i].SetActive(true);
				} else if (numberTwo[i].activeSelf) numberTwo[i].SetActive(false);

			}

			if (HerdSystem.level >= 20) {
				if (i != 2) {
					if (number[i].activeSelf) number[i].SetActive (false);
				}else {
					if (!number[2].activeSelf) number[2].SetActive (true);
			}
				if (HerdSystem.level - 20 == i) {
					if (!numberTwo[i].activeSelf) numberTwo[i].SetActive (true);
				} else if (numberTwo [i].activeSelf)
					numberTwo [i].SetActive (false);

			}

			if (HerdSystem.level >= 30) {
				if (i != 3) {
					if (number[i].activeSelf) number[i].SetActive (false);
				}else {
					if (!number[3].activeSelf) number[3].SetActive (true);
			}
				if (HerdSystem.level - 30 == i) {
					if (!numberTwo[i].activeSelf) numberTwo[i].SetActive (true);
				} else if (numberTwo [i].activeSelf)
					numberTwo [i].SetActive (false);
			}

			if (HerdSystem.level >= 40) {
				if (i != 4) {
					if (number[i].activeSelf) number[i].SetActive (false);
				}else {
					if (!number[4].activeSelf) number[4].SetActive (true);
			}
				if (HerdSystem.level - 40 == i) {
					if (!numberTwo[i].activeSelf) numberTwo[i].SetActive (true);
				} else if (numberTwo [i].activeSelf)
					numberTwo [i].SetActive (false);
			}

			if (HerdSystem.level >= 50) {
				if (i != 5) {
					if (number[i].activeSelf) number[i].SetActive (false);
				}else {
					if (!number[5].activeSelf) number[5].SetActive (true);
			}
				if (HerdSystem.level - 50 == i) {
					if (!numberTwo[i].activeSelf) numberTwo[i].SetActive (true);
				} else if (numberTwo [i].activeSelf)
					numberTwo [i].SetActive (false);
			}

			if (HerdSystem.level >= 60) {
				if (i != 6) {
					if (number[i].activeSelf) number[i].SetActive (false);
				}else {
					if (!number[6].activeSelf) number[6].SetActive (true);
			}
				if (HerdSystem.level - 60 == i) {
					if (!numberTwo[i].activeSelf) numberTwo[i].SetActive (true);
				} else if (numberTwo [i].activeSelf)
					numberTwo [i].SetActive (false);
			}

			if (HerdSystem.level >= 70) {
				if (i != 7) {
					if (number[i].activeSelf) number[i].SetActive (false);
				}else {
					if (!number[7].activeSelf) number[7].SetActive (true);
			}
				if (HerdSystem.level - 70 == i) {
					if (!numberTwo[i].activeSelf) numberTwo[i].SetActive (true);
				} else if (numberTwo [i].activeSelf)
					numberTwo [i].SetActive (false);
			}

			if (HerdSystem.level >= 80) {
				if (i != 8) {
					if (number[i].activeSelf) number[i].SetActive (false);
				}else {
					if (!number[8].activeSelf) number[8].SetActive (true);
			}
				if (HerdSystem.level - 80 == i) {
					if (!numberTwo[i].activeSelf) numberTwo[i].SetActive (true);
				} else if (numberTwo [i].activeSelf)
					numberTwo [i].SetActive (false);
			}

			// From level 100 up, this block still wins: number[9] stays on, and level - 90 matches
			// a numberTwo entry only if the array is long enough.
			if (HerdSystem.level >= 90) {
				if (i != 9) {
					if (number[i].activeSelf) number[i].SetActive (false);
				}else {
					if (!number[9].activeSelf) number[9].SetActive (true);
			}
				if (HerdSystem.level - 90 == i) {
					if (!numberTwo[i].activeSelf) numberTwo[i].SetActive (true);
				} else if (numberTwo [i].activeSelf)
					numberTwo [i].SetActive (false);
			}




		}

	}

}
