/*
 * For 3.5 seconds this swaps the plate's tilt-angle controls, then restores them and destroys
 * itself. Start picks a branch from the Controls preference. A value of 1 means on-screen buttons,
 * and any other value, including 0 when the key is missing, means accelerometer. Each coroutine
 * flips component enabled flags, waits, flips them back and then destroys this object, so the
 * effect lasts exactly as long as the object.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class BubbleNegativeEffectAnglesMessUp : MonoBehaviour {

	GameObject AccelCntrlEffecs;

	GameObject PlateGUIcontroller;
	Transform GUILeftAngleUp;
	Transform GUILeftAngleDown;
	Transform GUIRightAngleUp;
	Transform GUIRightAngleDown;

	float BubbleDestroyWait = 3.5f;
	// Use this for initialization
	void Start () {

			// Every FindWithTag and Find result below must exist, because a null here only fails
			// later when the coroutine touches it.
			if (PlayerPrefs.GetInt("Controls") == 1) {

			PlateGUIcontroller = GameObject.FindWithTag("GUIController");
			GUILeftAngleUp = PlateGUIcontroller.transform.Find("LeftTiltAngleUp");
			GUILeftAngleDown = PlateGUIcontroller.transform.Find("LeftTiltAngleDown");
			GUIRightAngleUp = PlateGUIcontroller.transform.Find("RightTiltAngleUp");
			GUIRightAngleDown = PlateGUIcontroller.transform.Find("RightTiltAngleDown");

			StartCoroutine (bubbleNAnglesMessUpgui());

			} else {

			AccelCntrlEffecs = GameObject.FindWithTag("AccelEffects");

			StartCoroutine (bubbleNAnglesMessUpaccel());
			}
	}
	/// <summary>
	/// Hands plate control from Controller2Accelerometer to Cntrl2AccelEffectAngles. The restore
	/// writes fixed values rather than saved ones, so it also switches off a
	/// Cntrl2AccelEffectLeftRight that another bubble turned on.
	/// </summary>
	IEnumerator bubbleNAnglesMessUpaccel() {

		AccelCntrlEffecs.GetComponent<Controller2Accelerometer>().enabled = false;
		AccelCntrlEffecs.GetComponent<Cntrl2AccelEffectAngles>().enabled = true;
		AccelCntrlEffecs.GetComponent<Cntrl2AccelEffectLeftRight>().enabled = false;

		yield return new WaitForSeconds(BubbleDestroyWait);

		AccelCntrlEffecs.GetComponent<Controller2Accelerometer>().enabled = true;
		AccelCntrlEffecs.GetComponent<Cntrl2AccelEffectAngles>().enabled = false;
		AccelCntrlEffecs.GetComponent<Cntrl2AccelEffectLeftRight>().enabled = false;

		Destroy (gameObject);
	
	}
	/// <summary>
	/// Each of the four buttons trades its own controller for the one its mirror button uses. For
	/// example, the left-up button runs GUIControllerRight2 instead of GUIControllerLeft1, and
	/// after the wait every pair is set back.
	/// </summary>
	IEnumerator bubbleNAnglesMessUpgui() {

		GUILeftAngleUp.GetComponent<GUIControllerLeft1>().enabled = false;
		GUILeftAngleUp.GetComponent<GUIControllerRight2>().enabled = true;

		GUILeftAngleDown.GetComponent<GUIControllerLeft2>().enabled = false;
		GUILeftAngleDown.GetComponent<GUIControllerRight1>().enabled = true;

		GUIRightAngleUp.GetComponent<GUIControllerRight1>().enabled = false;
		GUIRightAngleUp.GetComponent<GUIControllerLeft2>().enabled = true;

		GUIRightAngleDown.GetComponent<GUIControllerRight2>().enabled = false;
		GUIRightAngleDown.GetComponent<GUIControllerLeft1>().enabled = true;

		yield return new WaitForSeconds(BubbleDestroyWait);

		GUILeftAngleUp.GetComponent<GUIControllerLeft1>().enabled = true;
		GUILeftAngleUp.GetComponent<GUIControllerRight2>().enabled = false;
				
		GUILeftAngleDown.GetComponent<GUIControllerLeft2>().enabled = true;
		GUILeftAngleDown.GetComponent<GUIControllerRight1>().enabled = false;
				
		GUIRightAngleUp.GetComponent<GUIControllerRight1>().enabled = true;
		GUIRightAngleUp.GetComponent<GUIControllerLeft2>().enabled = false;
				
		GUIRightAngleDown.GetComponent<GUIControllerRight2>().enabled = true;	
		GUIRightAngleDown.GetComponent<GUIControllerLeft1>().enabled = false;

		Destroy (gameObject);
	
	}
}
