/*
 * Hides the whole GUIController object for 3.5 seconds, then shows it again and removes itself.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class BubbleNegativeEffectStunt : MonoBehaviour {

	float BubbleDestroyWait = 3.5f;

	GameObject PlateGUIcontroller;

	// Use this for initialization
	void Start () {

		PlateGUIcontroller = GameObject.FindWithTag("GUIController");
		StartCoroutine (bubbleNStunt());
	}
	IEnumerator bubbleNStunt() {

		PlateGUIcontroller.SetActive(false);

		yield return new WaitForSeconds(BubbleDestroyWait);

		// Destroy only takes effect at the end of the frame, so the SetActive(true) below still
		// runs.
		Destroy (gameObject);

		PlateGUIcontroller.SetActive(true);
		
	}
}
