using UnityEngine;

public class JungleSound : MonoBehaviour {

	// Use this for initialization
	void Start () {

		// A stored Sound of 1 means sound is off; any other value plays the ambience.
		if(PlayerPrefs.GetInt("Sound")==1){
			return;
		}else{
			GetComponent<AudioSource>().Play();
		}
	
	}
}
