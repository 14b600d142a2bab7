/*
 * Sets BubbleCoinDouble on the Player's CoinsPickUp component for 3.5 seconds, then clears it and
 * destroys itself.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class BubblePositiveEffectDoubleCoin : MonoBehaviour {

	
	GameObject CoinsPickUp;

	float BubbleDestroyWait = 3.5f;
	// Use this for initialization
	void Start () {

		CoinsPickUp = GameObject.FindWithTag("Player");

		StartCoroutine (bubblePDoubleCoin());
	}
	IEnumerator bubblePDoubleCoin() {

		CoinsPickUp.GetComponent<CoinsPickUp>().BubbleCoinDouble = true;

		yield return new WaitForSeconds(BubbleDestroyWait);

		// The flag is cleared unconditionally, so when two bubbles overlap, the first one to
		// finish ends the doubling for both.
		CoinsPickUp.GetComponent<CoinsPickUp>().BubbleCoinDouble = false;

			Destroy (gameObject);
		
	}
}
