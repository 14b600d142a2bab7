/*
 * Sets the level's on-screen labels once in Start, in English, Ukrainian or Russian according to
 * the PlayerPrefs integer "Translation" (0, 1 or 2). Any other value leaves the scene's own text.
 * A missing key reads as 0, which gives English. Changes to the key after Start are not picked up
 * by this object.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

// Just to display these strings i neeeeed for languages!

public class forMapsOne : MonoBehaviour {

	public Text resume;
	public Text locationsPause;
	public Text locationsEndM;
	public Text shop;
	public Text startagainPause;
	public Text startagainEndM;
	public Text ready;
	public Text sett;
	public Text hold;
	public Text eediscovered;
	public Text soundd;
	public Text audioo;

	public Text metreswalked;
	public Text literscollected;

	public Text usureQ;
	public Text usureQyes;
	public Text usureQno;

	public Text usureQyesmm;

	void Start () {
		if (PlayerPrefs.GetInt ("Translation") == 0) {
			resume.text = "resume";
			locationsPause.text = "locations";
			locationsEndM.text = "locations";
			shop.text = "shop";
			startagainPause.text = "Start Again";
			startagainEndM.text = "Start Again";
			ready.text = "Ready";
			sett.text = "Set";
			// The spaced "H o l d" appears only in English; the other languages use the plain
			// word.
			hold.text = "H o l d";
			eediscovered.text = "EE Discovered";
			soundd.text = "sound";
			audioo.text = "music";
			metreswalked.text = "Metres Walked";
			literscollected.text = "Litres Collected";

			// usureQyes and usureQyesmm are separate labels that receive the same word in every
			// language.
			usureQ.text = "You Sure? progress Will Not Save!";
			usureQyes.text = "YES";
			usureQno.text = "NO";
			usureQyesmm.text = "YES";

		} else if (PlayerPrefs.GetInt ("Translation") == 1) {

			resume.text = "вiдновити";
			// Font sizes are changed only in the Ukrainian and Russian branches; English keeps the
			// sizes set in the scene.
			resume.fontSize = 50;
			locationsPause.text = "локацii";
			locationsEndM.text = "локацii";
			shop.text = "крамниця";
			startagainPause.text = "Почати Заново";
			startagainEndM.text = "Почати Заново";
			ready.text = "Готуйсь";
			// ready is set to 100 here and to 85 in the Russian branch.
			ready.fontSize = 100;
			sett.text = "Увага";
			hold.text = "Тримай";
			// "EE" stays untranslated in all three languages.
			eediscovered.text = "EE Виявлена";
			soundd.text = "звук";
			soundd.fontSize = 35;
			audioo.text = "музика";
			audioo.fontSize = 35;
			metreswalked.text = "Метрiв Пройдено";
			literscollected.text = "Лiтрiв Зібрано";

			usureQ.text = "Ви Впевненi? прогрес Не Збережеться!";
			usureQyes.text = "ТАК";
			usureQno.text = "НI";
			usureQyesmm.text = "ТАК";


		} else if (PlayerPrefs.GetInt ("Translation") == 2) {

			resume.text = "продолжить";
			resume.fontSize = 40;
			locationsPause.text = "локации";
			locationsEndM.text = "локации";
			shop.text = "магазин";
			startagainPause.text = "Начать Заново";
			startagainEndM.text = "Начать Заново";
			ready.text = "Готовься";
			ready.fontSize = 85;
			sett.text = "Внимание";
			// Only the Russian branch resizes sett, here to 85, the same size as ready.
			sett.fontSize = 85;
			hold.text = "Держи";
			eediscovered.text = "EE Найдена";
			soundd.text = "звук";
			soundd.fontSize = 32;
			audioo.text = "музыка";
			audioo.fontSize = 32;
			metreswalked.text = "Метров Пройдено";
			literscollected.text = "Литров Собрано";

			usureQ.text = "Вы Уверены? прогресс Не Сохраниться!";
			usureQyes.text = "ДА";
			usureQno.text = "НЕТ";
			usureQyesmm.text = "ДА";
		}
	}
}
