/*
 * Hides the first six children, then shows them again and sets the plate's angular drag to 7.5
 * when Controls is 1.
 */
using UnityEngine;

public class CheckGui : MonoBehaviour {

	public Rigidbody LastTruePlate;

	// Use this for initialization
	void Start () {

		transform.GetChild(0).gameObject.SetActive(false);
		transform.GetChild(1).gameObject.SetActive(false);
		transform.GetChild(2).gameObject.SetActive(false);
		transform.GetChild(3).gameObject.SetActive(false);
		transform.GetChild(4).gameObject.SetActive(false);
		transform.GetChild(5).gameObject.SetActive(false);

		// In accelerometer mode this script leaves drag untouched. GetChild throws if the object
		// has fewer than six children.
		if (PlayerPrefs.GetInt("Controls") == 1) {

			LastTruePlate.angularDrag = 7.5f;

			transform.GetChild(0).gameObject.SetActive(true);
			transform.GetChild(1).gameObject.SetActive(true);
			transform.GetChild(2).gameObject.SetActive(true);
			transform.GetChild(3).gameObject.SetActive(true);
			transform.GetChild(4).gameObject.SetActive(true);
			transform.GetChild(5).gameObject.SetActive(true);
		}
	}
}
