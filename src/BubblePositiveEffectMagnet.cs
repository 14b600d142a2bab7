/*
 * Switches on the Player's egoSphereCoinMagnet child for 3.5 seconds, then switches it off and
 * destroys itself.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class BubblePositiveEffectMagnet : MonoBehaviour {

		
	GameObject PlayerTran;
	Transform SphereOverLap;

	float BubbleDestroyWait = 3.5f;
	// Use this for initialization
	void Start () {

		PlayerTran = GameObject.FindWithTag("Player");

		// Find with a plain name looks only at the Player's direct children; if no child has that
		// name, the coroutine fails on null.
		SphereOverLap = PlayerTran.transform.Find ("egoSphereCoinMagnet");

		StartCoroutine (bubblePMagnet());
	}
	IEnumerator bubblePMagnet() {

		SphereOverLap.gameObject.SetActive(true);


		yield return new WaitForSeconds(BubbleDestroyWait);


		SphereOverLap.gameObject.SetActive(false);

		Destroy (gameObject);


	}
}
