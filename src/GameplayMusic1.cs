/*
 * Plays the attached AudioSource on start unless the Music preference is 1.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class GameplayMusic1 : MonoBehaviour {

	// Use this for initialization
	void Start () {

		if(PlayerPrefs.GetInt("Music")==1){
			return;
		}else{
			GetComponent<AudioSource>().Play();
		}
	
	}
}
