/*
 * Sets the plate's angular drag to 10 and shows the first child, or sets drag to 7.5 and hides
 * that child when Controls is 1.
 */
using UnityEngine;

public class CheckAccel : MonoBehaviour {

	public Rigidbody LastTruePlate;

	// Use this for initialization
	void Start () {

		LastTruePlate.angularDrag = 10f;

		transform.GetChild(0).gameObject.SetActive(true);

			if (PlayerPrefs.GetInt("Controls") == 1) {
				LastTruePlate.angularDrag = 7.5f;

				transform.GetChild(0).gameObject.SetActive(false);
			}
		}
}
