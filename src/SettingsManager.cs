using UnityEngine.UI;
using UnityEngine;

/// <summary> Менеджер настроек меню </summary>
public class SettingsManager : MonoBehaviour
{

    /// <summary> Кнопка визуализации Low </summary>
    public Image buttonLow;
    /// <summary> Кнопка визуализации Normal </summary>
    public Image buttonNormal;
    /// <summary> Кнопка визуализации Hight </summary>
    public Image buttonHight;
    /// <summary> Кнопка визуализации Ultra </summary>
    public Image buttonUltra;
    /// <summary> Кнопка английского языка </summary>
    public Image buttonEng;
    /// <summary> Кнопка украинского языка </summary>
    public Image buttonUkr;
    /// <summary> Кнопка русского языка </summary>
    public Image buttonRus;
    /// <summary> Кнопка музыки в меню </summary>
    public Image MusicOn;
    /// <summary> Кнопка отключения музыки в меню </summary>
    public Image MusicOff;
    /// <summary> Кнопка вкл звуков </summary>
    public Image SoundOn;
    /// <summary> Кнопка откл звуков </summary>
    public Image SoundOff;


    /// <summary> Указатель на кнопку активного уровня </summary>
    int qualityLevel1;
    /// <summary> Кнопка управления тач </summary>
    public Image buttonCTouch;
    /// <summary> Кнопка управления наклоном </summary>
    public Image buttonCAccel;
    /// <summary> Бегунок чувствительности </summary>
    public GameObject Slider;

    /// <summary> Цвет при нажатии на кнопку </summary>
    Color aMax = Color.white;
    /// <summary> Цвет при не нажатии на кнопку </summary>
    Color aMin = new Color( .85f , .85f , .85f , .45f );

    /// <summary> Чувствительность надклона в сеттингс-меню </summary>
    public Slider slider2;


    void Start () {
        // An unset "Tilt" reads as 0, and the slider clamps it to its own range.
        slider2.value = PlayerPrefs.GetFloat("Tilt");
    }
	
    /// <summary> Обработка событий графики и так далее </summary>
    void Update () {

        // Polled every frame so the highlight follows quality changes from any source; a level
        // above 3 leaves the last highlight as it was.
        qualityLevel1 = QualitySettings.GetQualityLevel();
        if(qualityLevel1 == 0) {
            // White marks the selected button; the half-transparent grey marks the others.
            buttonLow.color = aMax;
            buttonNormal.color = aMin;
            buttonHight.color = aMin;
            buttonUltra.color = aMin;
        } else if(qualityLevel1 == 1) {
            buttonLow.color = aMin;
            buttonNormal.color = aMax;
            buttonHight.color = aMin;
            buttonUltra.color = aMin;
        } else if(qualityLevel1 == 2) {
            buttonLow.color = aMin;
            buttonNormal.color = aMin;
            buttonHight.color = aMax;
            buttonUltra.color = aMin;
        } else if(qualityLevel1 == 3) {
            buttonLow.color = aMin;
            buttonNormal.color = aMin;
            buttonHight.color = aMin;
            buttonUltra.color = aMax;
        }

        // Цвет кнопок нажатий
        if(PlayerPrefs.GetInt("Controls") == 1) {
            buttonCAccel.color = aMin;
            Slider.SetActive(false);
            buttonCTouch.color = aMax;
        } else {
            buttonCTouch.color = aMin;
            buttonCAccel.color = aMax;
            Slider.SetActive(true);
        }

        // Выбор языка
        if(PlayerPrefs.GetInt("Translation") == 0) {
            buttonEng.color = aMax;
            buttonUkr.color = aMin;
            buttonRus.color = aMin;
        } else if(PlayerPrefs.GetInt("Translation") == 1) {
            buttonUkr.color = aMax;
            buttonRus.color = aMin;
            buttonEng.color = aMin;
        } else if(PlayerPrefs.GetInt("Translation") == 2) {
            buttonRus.color = aMax;
            buttonUkr.color = aMin;
            buttonEng.color = aMin;
        }

        // Кнопки музыки и звуков
        if(PlayerPrefs.GetInt("Music") == 1) {
            MusicOn.color = aMin;
            MusicOff.color = aMax;
        } else {
            MusicOn.color = aMax;
            MusicOff.color = aMin;
        }
        if(PlayerPrefs.GetInt("Sound") == 1) {
            SoundOn.color = aMin;
            SoundOff.color = aMax;
        } else {
            SoundOn.color = aMax;
            SoundOff.color = aMin;
        }
    }

    public void setToZeroCoins() {
        // After DeleteKey a read returns 0, so the menu shows zero the next time it loads.
        PlayerPrefs.DeleteKey("CoinsWhole");
    }
    public void setToZeroMeters() {
        PlayerPrefs.DeleteKey("MetersWhole");
    }
    public void setToZeroLeters() {
        PlayerPrefs.DeleteKey("LetersWhole");
    }
    public void setToZeroScore() {
        PlayerPrefs.DeleteKey("Score");
    }

   

    public void GraphicsSetLow() {
        // Levels 0 to 3 match the highlight order in Update; true applies expensive changes such
        // as anti-aliasing at once.
        QualitySettings.SetQualityLevel(0,true);
    }
    public void GraphicsSetNormal() {
        QualitySettings.SetQualityLevel(1,true);
    }
    public void GraphicsSetHight() {
        QualitySettings.SetQualityLevel(2,true);
    }
    public void GraphicsSetUltraMax() {
        QualitySettings.SetQualityLevel(3,true);
    }

    /// <summary> Управление наклонами </summary>
    public void ControlbyTilt() {
        // These setters only save; Update repaints the buttons on the next frame.
        PlayerPrefs.SetInt("Controls",0);
    }
    /// <summary> Управление чувствительностью наклонов </summary>
    public void SliderTilt(float newtorqueVelocity) {
        // Writes memory first, then saves the same value, so both copies stay equal.
        Singleton< MainManager >.Instance.SliderTilt = newtorqueVelocity;
        PlayerPrefs.SetFloat("Tilt",
            Singleton< MainManager >.Instance.SliderTilt);
    }
    /// <summary> Управление тачем </summary>
    public void ControlbyTouch() {
        PlayerPrefs.SetInt("Controls",1);
    }

    /// <summary> Перевод на английский </summary>
    public void ChangeToEnglish() {
        PlayerPrefs.SetInt("Translation",0);
    }
    /// <summary> Перевод на украинский </summary>
    public void ChangeToUkrainian() {
        PlayerPrefs.SetInt("Translation",1);
    }
    /// <summary> Перевод на русский </summary>
    public void ChangeToRussian() {
        PlayerPrefs.SetInt("Translation",2);
    }

    /// <summary> Включить музыку </summary>
    public void MusicOnB() {
        // 0 means on, matching the inverted check in Update.
        PlayerPrefs.SetInt("Music",0);
    }
    /// <summary> Выключить музыку </summary>
    public void MusicOffB() {
        PlayerPrefs.SetInt("Music",1);
    }
     /// <summary> Включить звуки </summary>
    public void SoundOnB() {
        PlayerPrefs.SetInt("Sound",0);
    }
    /// <summary> Выключить звуки </summary>
    public void SoundOffB() {
        PlayerPrefs.SetInt("Sound",1);
    }
}
