/*
 * Keeps children 3 and 4 active only in the scene named endlessmap1 and hides them everywhere
 * else, so this object needs at least five children.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class CheckBubbles : MonoBehaviour {

	// Use this for initialization
	void Start () {

		transform.GetChild(3).gameObject.SetActive(true);
		transform.GetChild(4).gameObject.SetActive(true);

		string scName = SceneManager.GetActiveScene().name;

			if (scName != "endlessmap1") {

			transform.GetChild (3).gameObject.SetActive (false);
			transform.GetChild (4).gameObject.SetActive (false);
			}
		}
}
