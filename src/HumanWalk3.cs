using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Like HumanWalk1 with the latest start of the three.
/// </summary>
public class HumanWalk3 : MonoBehaviour
{
	Animator anim3;

	// Start is called before the first frame update
	void Start()
	{
		anim3 = gameObject.GetComponent<Animator>();

		anim3.enabled = false;

		StartCoroutine(Walk3());

		//Delayed Human walking
	}
	IEnumerator Walk3()
	{
		// Scaled time, so pauses stretch the delay.
		yield return new WaitForSeconds(66f);
		anim3.enabled = true;
		yield return new WaitForSeconds(5f);
		anim3.enabled = false;
	}
}
