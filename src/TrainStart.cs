/*
 * Shows FullTrain at start, then 13 seconds later eases this object toward targetft for 5 seconds
 * before stopping and hiding FullTrain.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class TrainStart : MonoBehaviour {

	public Transform targetft;
	 bool trainUp = false;

	public GameObject FullTrain;

	// Use this for initialization
	void Start () {

		StartCoroutine (TrainBegan ());

		FullTrain.SetActive (true);
	}

	// Update is called once per frame
	void Update () {
		if (trainUp == true) {
			// Each frame covers a deltaTime fraction of the remaining distance, so the motion
			// slows near the target.
			transform.position = Vector3.Lerp (transform.position, targetft.position, Time.deltaTime);

		}
	}
	IEnumerator TrainBegan() {

		yield return new WaitForSeconds (13.0f);
		trainUp = true;

		yield return new WaitForSeconds (5.0f);
		trainUp = false;

		FullTrain.SetActive (false);

	}
}
