using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Like HumanWalk1 but starting later, so the characters walk at different times.
/// </summary>
public class HumanWalk2 : MonoBehaviour
{
	Animator anim2;

	// Start is called before the first frame update
	void Start()
	{
		anim2 = gameObject.GetComponent<Animator>();

		anim2.enabled = false;

		StartCoroutine(Walk2());

		//Delayed Human walking
	}
	IEnumerator Walk2()
	{
		// Scaled time, so pauses stretch the delay.
		yield return new WaitForSeconds(62.5f);
		anim2.enabled = true;
		yield return new WaitForSeconds(5f);
		anim2.enabled = false;
	}
}
