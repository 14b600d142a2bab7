/*
 * Sets the shop's ad-reward prompt and back button to the language saved under "Translation",
 * once, in Start. Any other value leaves the scene's text.
 */
using UnityEngine.SceneManagement;
using UnityEngine;
using UnityEngine.UI;

public class MenuShopT : MonoBehaviour {
	public Text watchtoUnlock;
	public Text backbutton;
	// Use this for initialization
	void Start ()
	{
		if (PlayerPrefs.GetInt ("Translation") == 0) {
			watchtoUnlock.text="watch ad to get free litres";
			backbutton.text="back";
		} else if (PlayerPrefs.GetInt ("Translation") == 1) {
			watchtoUnlock.text="Подивитися вiдео, щоб отримати безкоштовнi лiтри";
			backbutton.text="назад";
		} else if (PlayerPrefs.GetInt ("Translation") == 2) {
			watchtoUnlock.text="Посмотреть видео, чтобы получить бесплатные литры";
			backbutton.text="назад";
		}
	}

	void Update () {
	}
}
