/*
 * Sets the main menu's button, sign-in and connection-error labels to the language saved under
 * "Translation", once, in Start.
 */
using UnityEngine.SceneManagement;
using UnityEngine;
using UnityEngine.UI;

public class MenuMainT : MonoBehaviour {

	public Text start;
	public Text shop;
	public Text settings;
	public Text exit;
	public Text rateinstore;

	public Text gpgIn;
	public Text gpgOut;

	public Text gpgConnectT;

	// Use this for initialization
	void Start ()
	{
		// Only the Ukrainian and Russian branches change font sizes. English keeps the scene's
		// sizes, and because this runs once per scene load there is nothing to restore.
		if (PlayerPrefs.GetInt ("Translation") == 0) {
			start.text="Start";
			shop.text="Shop";
			settings.text="Settings";
			exit.text="Exit";
			rateinstore.text="Rate in Store";

			gpgIn.text="In";
			gpgOut.text="Out";

			gpgConnectT.text="Unable to connect !";

		} else if (PlayerPrefs.GetInt ("Translation") == 1) {
			start.text="Почати";
			shop.text="Крамниця";
			shop.fontSize=30;
			settings.text="Налаштування";
			settings.fontSize=22;
			exit.text="Вихiд";
			rateinstore.text="Оцiнити Гру";

			gpgIn.text="Увiйти";
			gpgOut.text="Вийти";

			gpgConnectT.text="Неможливо пiдключитися !";

		} else if (PlayerPrefs.GetInt ("Translation") == 2) {
			start.text="Начать";
			shop.text="Магазин";
			shop.fontSize=30;
			settings.text="Настройки";
			settings.fontSize=25;
			exit.text="Выход";
			exit.fontSize=35;
			rateinstore.text="Оценить Игру";

			gpgIn.text="Войти";
			gpgOut.text="Выйти";

			gpgConnectT.text="Невозможно подключиться !";

		}
		}

}
