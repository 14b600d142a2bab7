using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Keeps this character still, then plays its walk for five seconds.
/// </summary>
public class HumanWalk1 : MonoBehaviour
{
	Animator anim1;

	// Start is called before the first frame update
	void Start()
	{
		anim1 = gameObject.GetComponent<Animator>();

		anim1.enabled = false;

		StartCoroutine(Walk1());

		//Delayed Human walking
	}
	IEnumerator Walk1()
	{
		// Scaled time, so pausing delays the walk.
		yield return new WaitForSeconds(52f);
		anim1.enabled = true;
		yield return new WaitForSeconds(5f);
		anim1.enabled = false;
	}
}
