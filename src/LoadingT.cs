/*
 * Fills the loading-screen hint labels in the language saved under the "Translation" preference,
 * then shows one hint chosen at random. Start does both once, when the loading scene comes up. The
 * Text fields and the textS objects are separate inspector references, so the hint that shows is
 * whichever textS entry the draw picks.
 */
using System;
using UnityEngine.SceneManagement;
using UnityEngine;
using UnityEngine.UI;

public class LoadingT : MonoBehaviour {
	public GameObject[] textS;

	private int texttrandom;
	public Text text1;
	public Text text2;
	public Text text3;
	public Text text5;
	public Text text6;
	public Text text7;
	public Text text8;
	// Use this for initialization
	void Start () {

		// GetInt returns 0 when the key was never saved, so a fresh install gets English. A value
		// other than 0, 1 or 2 leaves the labels as the scene set them.
		if (PlayerPrefs.GetInt ("Translation") == 0) {
			text1.text="You can change quality settings in \"Settings\" menu";
			text2.text="On \"Endless\" location you need to bring at every checkpoint At Least One Quarter of the Plate Content";
			text3.text="To earn stars - bring to checkpoint as much plate Content as possible";
			text5.text="When loading is complete or when you \"Start Again\" - Game Automatically Calibrates Accelerometer";
			text6.text="You can change \"Plate Controls\" in \"Settings\" menu";
			text7.text="When checkpoint reached - plate content saved";
			text8.text="Bubbles can be Useful and Harmful";
		} else if(PlayerPrefs.GetInt ("Translation") == 1){
			text1.text="Ви можете змінити графiчнi налаштування в меню \"Налаштування\"";
			text2.text="На \"Нескiнченнiй\" локацii вам потрiбно принести до кожноi контрольноi точки Не Менше Чвертi Вмiсту Тарiлки";
			text3.text="Щоб отримати зiрки - принесiть до контрольноi точки якомога більше Вмiсту Тарілки";
			text5.text="Коли завантаження рівня завершено або коли ви натиснули \"Почати Заново\" - Гра Автоматично Калібрує Акселерометр";
			text6.text="Ви можети змінити \"Керування Тарiлкою\" в меню \"Налаштування\"";
			text7.text="Коли контрольна точка досягнута - вмiст тарiлки збрерiгається";
			text8.text="Булбашки бувають Кориснi та Шкiдливi";
		}
		else if(PlayerPrefs.GetInt ("Translation") == 2){
			text1.text="Вы можете изменить графические настройки в меню \"Настройки\"";
			text2.text="На \"Бесконечной\" локации вам нужно принести к каждой контрольной точке Не Меньше Четверти Содержимого Тарелки";
			text3.text="Что бы получить звезды - принесите к контрольной точке как можно больше Содержимого Тарелки";
			text5.text="Когда загрузка уровня завершена или когда вы нажали \"Начать Заново\" - Игра Автоматически Калибрует Акселерометр";
			text6.text="Вы можете изменить \"Управление Тарелкой\" в меню \"Настройки\"";
			text7.text="Когда контрольная точка достигнута - содержимое тарелки сохраняется";
			text8.text="Пузыри бывают Полезные и Вредные";
		}
		// Every hint is hidden first, so only the drawn one stays visible, whatever was active in
		// the scene.
		foreach (GameObject texts in textS) {
			texts.SetActive (false);
		}
			
		// The integer overload of Range excludes its upper bound, so seven entries give an index
		// from 0 to 6. textS needs at least one entry, because Range(0, 0) returns 0.
		texttrandom = UnityEngine.Random.Range(0, textS.Length);

		textS [texttrandom].SetActive (true);

	}

}
