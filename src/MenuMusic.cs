/*
 * Keeps a single menu music object alive across scene loads by destroying newer copies, and
 * removes itself when LoadingScene becomes active.
 */
using UnityEngine.SceneManagement;
using UnityEngine;

public class MenuMusic : MonoBehaviour {

    private static MenuMusic instance = null;
	// Use this for initialization
	void Start () {
        // After the held object is destroyed, instance compares equal to null, so the next copy
        // takes over.
        if (instance != null)
        {
            Destroy(gameObject);
        }
        else
        {
            instance = this;
            GetComponent<AudioSource>().Play();
            DontDestroyOnLoad(gameObject);
        }
		
	}
	void Update() {

		string scName = SceneManager.GetActiveScene().name;
	
		if (scName == "LoadingScene") {

			Destroy (gameObject);
		}
	}
}
