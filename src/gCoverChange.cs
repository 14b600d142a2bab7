/*
 * Shows or hides the first five children once at startup according to the current quality level.
 * Levels 0 and 1 hide them, and any higher level shows them.
 */
using UnityEngine;

public class gCoverChange : MonoBehaviour {

	private int qualityLevel2;

	// Use this for initialization
	void Start () {
		
		// Read only at Start, so a quality change later in the scene does not update these
		// children.
		qualityLevel2 = QualitySettings.GetQualityLevel ();


		// Levels 0 and 1 take identical branches. GetChild throws if the object has fewer than
		// five children.
		if (qualityLevel2 == 0) {
			transform.GetChild (0).gameObject.SetActive(false);
			transform.GetChild (1).gameObject.SetActive(false);
			transform.GetChild (2).gameObject.SetActive(false);
			transform.GetChild (3).gameObject.SetActive(false);
			transform.GetChild (4).gameObject.SetActive(false);
		} else if 
			(qualityLevel2 == 1) {
			transform.GetChild (0).gameObject.SetActive(false);
			transform.GetChild (1).gameObject.SetActive(false);
			transform.GetChild (2).gameObject.SetActive(false);
			transform.GetChild (3).gameObject.SetActive(false);
			transform.GetChild (4).gameObject.SetActive(false);
		} else {
			// Only children 0 to 4 are set; any further children keep their own state.
			transform.GetChild (0).gameObject.SetActive(true);
			transform.GetChild (1).gameObject.SetActive(true);
			transform.GetChild (2).gameObject.SetActive(true);
			transform.GetChild (3).gameObject.SetActive(true);
			transform.GetChild (4).gameObject.SetActive(true);
		}
	}
}
