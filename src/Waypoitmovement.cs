using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Waypoitmovement : MonoBehaviour {

	// This is calculated velocity that now depends on time,
	// charVelocity will depend on time for normal experience
	float charVelocity = 0.5f;

	void Start () {
		StartCoroutine (VeloIncr ());
	}


	/// <summary>
	/// Speed steps up at 30, 50, 75, 110, 125, 140 and 205 s after start, ending at 15 units per
	/// second.
	/// </summary>
	IEnumerator VeloIncr() {

		yield return new WaitForSeconds (30.0f);
		charVelocity = 1f;

		yield return new WaitForSeconds (20.0f);
		charVelocity = 2f;

		yield return new WaitForSeconds (25.0f);
		charVelocity = 4f;

		yield return new WaitForSeconds (35.0f);
		charVelocity = 5.5f;

		yield return new WaitForSeconds (15.0f);
		charVelocity = 7f;

		yield return new WaitForSeconds (15.0f);
		charVelocity = 10f;

		yield return new WaitForSeconds (65.0f);
		charVelocity = 15f;
	}

	// No manual input, so no dependency of framerates - thus this tupe of velocity change
	void Update () {
		// Multiplying by deltaTime keeps the distance per second the same at any frame rate.
		transform.Translate (Vector3.forward * Time.deltaTime * charVelocity);

	}

}
