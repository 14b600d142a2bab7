/*
 * For 3.5 seconds this reverses left and right tilt. With button controls it swaps the two tilt
 * buttons' controllers; otherwise it hands accelerometer control to Cntrl2AccelEffectLeftRight. It
 * then restores the normal setup and destroys itself.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class BubbleNegativeEffectLeftRightMessUp : MonoBehaviour {

	
	GameObject AccelCntrlEffecs;

	GameObject PlateGUIcontroller;
	Transform GUILeft;
	Transform GUIRight;
		
	float BubbleDestroyWait = 3.5f;
	// Use this for initialization
	void Start () {

		if (PlayerPrefs.GetInt("Controls") == 1) {

			PlateGUIcontroller = GameObject.FindWithTag("GUIController");
			GUILeft = PlateGUIcontroller.transform.Find("LeftTilt");
			GUIRight = PlateGUIcontroller.transform.Find("RightTilt");

			StartCoroutine (bubbleNRightMessUpgui());

		} else {

			AccelCntrlEffecs = GameObject.FindWithTag("AccelEffects");

			StartCoroutine (bubbleNRightMessUpaccel());
		}
	}
	/// <summary>
	/// Restores fixed flags, so an angle effect still running from another bubble is switched off
	/// here as well.
	/// </summary>
	IEnumerator bubbleNRightMessUpaccel() {

		AccelCntrlEffecs.GetComponent<Controller2Accelerometer>().enabled = false;
		AccelCntrlEffecs.GetComponent<Cntrl2AccelEffectAngles>().enabled = false;
		AccelCntrlEffecs.GetComponent<Cntrl2AccelEffectLeftRight>().enabled = true;

		yield return new WaitForSeconds(BubbleDestroyWait);

		AccelCntrlEffecs.GetComponent<Controller2Accelerometer>().enabled = true;
		AccelCntrlEffecs.GetComponent<Cntrl2AccelEffectAngles>().enabled = false;
		AccelCntrlEffecs.GetComponent<Cntrl2AccelEffectLeftRight>().enabled = false;

		Destroy (gameObject);

	}


	/// <summary>
	/// The LeftTilt button runs GUIControllerRight and the RightTilt button runs GUIControllerLeft
	/// until the wait ends, then each gets its own controller back.
	/// </summary>
	IEnumerator bubbleNRightMessUpgui() {

		GUILeft.GetComponent<GUIControllerLeft>().enabled = false;
		GUILeft.GetComponent<GUIControllerRight>().enabled = true;

		GUIRight.GetComponent<GUIControllerRight>().enabled = false;
		GUIRight.GetComponent<GUIControllerLeft>().enabled = true;

		yield return new WaitForSeconds(BubbleDestroyWait);

		GUILeft.GetComponent<GUIControllerLeft>().enabled = true;
		GUILeft.GetComponent<GUIControllerRight>().enabled = false;

		GUIRight.GetComponent<GUIControllerRight>().enabled = true;
		GUIRight.GetComponent<GUIControllerLeft>().enabled = false;

		Destroy (gameObject);

	}
}
