/*
 * Keeps the settings screen's labels in the language saved under "Translation" and checks that
 * value every frame, so a language switch made on this screen shows at once. Start records three
 * font sizes from the scene before Update first runs. Update then shrinks those labels for
 * Ukrainian and Russian and puts the recorded sizes back for English.
 */
using UnityEngine.SceneManagement;
using UnityEngine;
using UnityEngine.UI;

public class MenuSettingsT : MonoBehaviour {

	public Text language;
	public Text qualitysettings;
	public Text qualitylow;
	public Text qualitynormal;
	public Text qualityhight;
	public Text qualityultra;
	public Text sound;
	public Text soundon;
	public Text soundoff;
	public Text music;
	public Text musicon;
	public Text musicoff;
	public Text controls;
	public Text controlstilt;
	public Text controlstouch;
	public Text settozero;
	public Text score;
	public Text litres;
	public Text metres;
	public Text backbutton;
	/// <summary>
	/// These hold the scene's font sizes for the three labels whose size changes with language.
	/// Start reads them before any branch below can overwrite them.
	/// </summary>
	int qualitysettingsSize, qualitynormalSize, controlsSize;

	void Start (){
		qualitysettingsSize=qualitysettings.fontSize; qualitynormalSize=qualitynormal.fontSize; controlsSize=controls.fontSize;
	}

	/// <summary>
	/// Update reads the preference on every frame, so the labels follow a language change without a
	/// scene reload. A value other than 0, 1 or 2 leaves the last text and sizes in place.
	/// </summary>
	void Update (){


			if(PlayerPrefs.GetInt("Translation")==0){
				language.text="Language:";
				// Restoring the recorded size is needed here: after a switch from Ukrainian (size
				// 12) back to English, this label would otherwise keep the smaller size.
				qualitysettings.text="quality settings:"; qualitysettings.fontSize=qualitysettingsSize;
				qualitylow.text="Low";
				qualitynormal.text="Normal"; qualitynormal.fontSize=qualitynormalSize;
				qualityhight.text="Hight";
				qualityultra.text="Ultra";
				sound.text="sound:";
				soundon.text="On";
				soundoff.text="Off";
				music.text="music:";
				musicon.text="On";
				musicoff.text="Off";
				controls.text="plate control:"; controls.fontSize=controlsSize;
				controlstilt.text="Tilt";
				controlstouch.text="Touch";
				settozero.text="Set To Zero?";
				score.text="score";
				litres.text="litres";
				metres.text="metres";
				backbutton.text="back";

			}else if(PlayerPrefs.GetInt("Translation")==1){
				language.text="Мова:";
				// The Ukrainian and Russian branches make some fonts smaller. The English branch
				// sets back the sizes the scene started with.
				qualitysettings.text="графiчнi налаштування:"; qualitysettings.fontSize=12;
				qualitylow.text="Низькi";
				qualitynormal.text="Нормальнi"; qualitynormal.fontSize=13;
				qualityhight.text="Високi";
				qualityultra.text="Ультра";
				sound.text="звуки:";
				soundon.text="Увімк";
				soundoff.text="Вимк";
				music.text="музика:";
				musicon.text="Увімк";
				musicoff.text="Вимк";
				controls.text="керування тарiлкою:"; controls.fontSize=12;
				controlstilt.text="Tilt";
				controlstouch.text="Touch";
				settozero.text="Обнулити?";
				score.text="рахунок";
				litres.text="літри";
				metres.text="метри";
				backbutton.text="назад";
			
			}else if(PlayerPrefs.GetInt("Translation")==2){
				language.text="Язык:";
				qualitysettings.text="графические настройки:"; qualitysettings.fontSize=11;
				qualitylow.text="Низкие";
				qualitynormal.text="Нормальные"; qualitynormal.fontSize=11;
				qualityhight.text="Высокие";
				qualityultra.text="Ультра";
				sound.text="звуки:";
				soundon.text="Вкл";
				soundoff.text="Выкл";
				music.text="музыка:";
				musicon.text="Вкл";
				musicoff.text="Выкл";
				controls.text="управление тарелкой:";controls.fontSize=12;
				controlstilt.text="Tilt";
				controlstouch.text="Touch";
				settozero.text="Обнулить?";
				score.text="счет";
				litres.text="литры";
				metres.text="метры";
				backbutton.text="назад";
				
			}

	}
}
