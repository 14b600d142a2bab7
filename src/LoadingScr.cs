using System.Collections;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// The loading screen. LoadScene keeps the build index and opens "LoadingScene", where LoadingT
/// shows a tip; this component, placed in that scene, then loads the kept index.
/// </summary>
public class LoadingScr : MonoBehaviour {

	static int sceneToLoad;

	public static void LoadScene (int num) {
		sceneToLoad = num;
		SceneManager.LoadScene ("LoadingScene");
	}

	// Use this for initialization
	void Start () {
		StartCoroutine (LoadKeptScene ());
	}

	IEnumerator LoadKeptScene () {
		// One frame on screen, so the tip shows before the level loads.
		yield return null;
		SceneManager.LoadScene (sceneToLoad);
	}
}
