/*
 * Has no effect of its own: it waits 3.5 seconds and then destroys its game object.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class BubbleNegativeEffectEmpty : MonoBehaviour {

	float BubbleDestroyWait = 3.5f;

	// Use this for initialization
	void Start () {

		StartCoroutine (bubbleNEempty());
	}
	IEnumerator bubbleNEempty() {
		
		yield return new WaitForSeconds(BubbleDestroyWait);

		Destroy (gameObject);
		
	}
}
