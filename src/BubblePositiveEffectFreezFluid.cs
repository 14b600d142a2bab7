/*
 * For 3.5 seconds this damps plate rotation with an angular drag of 50 and pins the position of
 * every Fluidball that existed at Start. It then restores drag and constraints and destroys
 * itself.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class BubblePositiveEffectFreezFluid : MonoBehaviour {

	GameObject PlateMain;
	GameObject[] ArrayFluidMain;

	Rigidbody Platerb;
	Rigidbody Fluidrb;

	float BubbleDestroyWait = 3.5f;


	// Use this for initialization
	void Start () {

		PlateMain = GameObject.FindWithTag("Plate");
		Platerb = PlateMain.GetComponent<Rigidbody> ();
		ArrayFluidMain = GameObject.FindGameObjectsWithTag("Fluidball");

		StartCoroutine (bubblePFreezFluid ());
	}
	IEnumerator bubblePFreezFluid() {

		Platerb.angularDrag = 50f;

		for(int i = 0; i < ArrayFluidMain.Length; i++) {

		ArrayFluidMain[i].GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezePosition;

			}
	

		yield return new WaitForSeconds(BubbleDestroyWait);

		// The restored drag matches the values CheckAccel and CheckGui assign: 7.5 for button
		// controls and 10 for accelerometer.
		if (PlayerPrefs.GetInt("Controls") == 1) {

			Platerb.angularDrag = 7.5f;

		} else {

			Platerb.angularDrag = 10f;
		}

		for(int i = 0; i < ArrayFluidMain.Length; i++) {

		// None clears every constraint, including any rotation freeze a ball may have had before.
		ArrayFluidMain[i].GetComponent<Rigidbody>().constraints = RigidbodyConstraints.None;

		}

		Destroy (gameObject);

	}
}
