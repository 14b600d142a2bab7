/*
 * While the player is inside this trigger, each frame counts objects tagged "Fluidball", reports
 * the matching Google Play Games achievement and records the tier in PlayerPrefs "CheckPsubway".
 * Entering sets cpReached3; leaving clears it and sends "EndMenu" to the object holding the
 * FluidDetecPlayerM found in Start.
 */
using UnityEngine;
using UnityEngine.UI;
using GooglePlayGames;
using GooglePlayGames.BasicApi;

public class SubwayCheckPBroadcaster : MonoBehaviour {

	FluidDetecPlayerM fdpmScript4;
	public GameObject[] arrayOfFluid4;

	public bool cpReached3;

	// Use this for initialization
	void Start () {
		fdpmScript4 = GameObject.FindWithTag ("Plate").GetComponentInChildren<FluidDetecPlayerM> ();
	}

	// Update is called once per frame
	void Update () {


		if (cpReached3 == true) {

			arrayOfFluid4 = GameObject.FindGameObjectsWithTag ("Fluidball");

			// Tiers by count: 37 or more is 3, 15 to 36 is 2, and 1 to 14 is 1; for example, 20
			// balls reports the second achievement and stores 2.
			if (arrayOfFluid4.Length >= 37) {
				Social.ReportProgress ("YOUR_ACHIEVEMENT_ID_SUBWAY_3", 100.0f, (bool success) => {
				});
				if (PlayerPrefs.GetInt ("CheckPsubway") != 3) {
					PlayerPrefs.SetInt ("CheckPsubway", 3);
				} else {
					return;
				}
			} else if (arrayOfFluid4.Length >= 15) {
				Social.ReportProgress ("YOUR_ACHIEVEMENT_ID_SUBWAY_2", 100.0f, (bool success) => {
				});
				// A stored 3 is kept, so the saved tier never drops, but the report above still
				// fires every frame regardless.
				if (PlayerPrefs.GetInt ("CheckPsubway") <= 2) {
					PlayerPrefs.SetInt ("CheckPsubway", 2);
				} else {
					return;
				}

			} else if (arrayOfFluid4.Length >= 1) {
				Social.ReportProgress ("YOUR_ACHIEVEMENT_ID_SUBWAY_1", 100.0f, (bool success) => {
				});
				if (PlayerPrefs.GetInt ("CheckPsubway") <= 1) {
					PlayerPrefs.SetInt ("CheckPsubway", 1);
				} else {
					return;
				}

			} else if (arrayOfFluid4.Length == 0) {
				// An empty count reports its own achievement and leaves the stored tier untouched.
				Social.ReportProgress ("YOUR_ACHIEVEMENT_ID_SUBWAY_0", 100.0f, (bool success) => {
				});
			}
		}
	}

	void OnTriggerEnter (Collider playerR) {

		if (playerR.gameObject.CompareTag("Player")) {

			cpReached3 = true;


		}

	}

	void OnTriggerExit (Collider playerR) {

		if (playerR.gameObject.CompareTag("Player")) {

			cpReached3 = false;

			fdpmScript4.SendMessage ("EndMenu") ;
		}

	}
}
