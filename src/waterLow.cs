/*
 * Shows this mesh only when the quality level is above 2 and hides it at levels 0, 1 and 2,
 * checked once at startup.
 */
using UnityEngine;

public class waterLow : MonoBehaviour {

	private int qualityLevel5;
	
	// Use this for initialization
	void Start () {
		
		qualityLevel5 = QualitySettings.GetQualityLevel ();

		// The three lower levels share one outcome; each branch reaches the MeshRenderer, which
		// must exist.
		if (qualityLevel5 == 0) {
			GetComponent<MeshRenderer>().enabled = false;
		} else if 
			(qualityLevel5 == 1) {
				GetComponent<MeshRenderer>().enabled = false;
		} else if 
			(qualityLevel5 == 2) {
				GetComponent<MeshRenderer>().enabled = false;
		} else {
			GetComponent<MeshRenderer>().enabled = true;
		}
	}
	

}
