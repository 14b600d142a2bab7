/*
 * When Sound is not 1, this keeps one persistent playing copy and destroys later duplicates. That
 * copy destroys itself once LoadingScene is active. When Sound is 1, msIstrue is true and the
 * Update check does nothing.
 */
using UnityEngine.SceneManagement;
using UnityEngine;

public class Endless1Sound : MonoBehaviour {

	private static Endless1Sound instance = null;
		
	bool msIstrue = true;
	// Use this for initialization
	void Start () {

		if(PlayerPrefs.GetInt("Sound")==1){
			msIstrue = true;
		}else{
			msIstrue = false;
			if (instance != null) {
				Destroy (gameObject);
			} else {
				instance = this;
				GetComponent<AudioSource>().Play();
				DontDestroyOnLoad(gameObject);
			}
		}
	
	}
	void Update() {

		if (msIstrue == false) {
			string scName = SceneManager.GetActiveScene().name;

			if (scName == "LoadingScene") {

				Destroy (gameObject);
			}
		}
	}
}
