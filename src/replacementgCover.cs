/*
 * Shows this mesh at quality levels 0 and 1 and hides it at higher levels, the reverse of the
 * child toggling in gCoverChange.
 */
using UnityEngine;

public class replacementgCover : MonoBehaviour {

	private int qualityLevel3;

	// Use this for initialization
	void Start () {
		
		// Read once at Start; later quality changes are ignored.
		qualityLevel3 = QualitySettings.GetQualityLevel ();

		
		if (qualityLevel3 == 0) {
			GetComponent<MeshRenderer>().enabled = true;
		} else if 
			(qualityLevel3 == 1) {
			GetComponent<MeshRenderer>().enabled = true;
		} else {
			GetComponent<MeshRenderer>().enabled = false;
		}
	}


}
