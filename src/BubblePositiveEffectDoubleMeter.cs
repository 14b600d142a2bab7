/*
 * Only waits 3.5 seconds and destroys its object; nothing in this code touches a score or a meter.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class BubblePositiveEffectDoubleMeter : MonoBehaviour {

	float BubbleDestroyWait = 3.5f;

	// Use this for initialization
	void Start () {
			StartCoroutine (bubblePDoubleScore());
	}
	IEnumerator bubblePDoubleScore() {

		yield return new WaitForSeconds(BubbleDestroyWait);

		Destroy (gameObject);

	}
}
