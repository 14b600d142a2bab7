using System.Collections;
using GooglePlayGames;
using UnityEngine;
using UnityEngine.SocialPlatforms;
using UnityEngine.UI;

/// <summary> Скрипт для меню приложения </summary>
public class MenuManager: MonoBehaviour
{
    /// <summary> Вывод данных в текст </summary>
    public Text coinsMainMenu;
    /// <summary> Вывод данных в текст </summary>
    public Text metersMainMenu;
    /// <summary> Вывод данных в текст </summary>
    public Text letersMainMenu;
    /// <summary> Вывод данных в текст </summary>
    public Text scoreMainMenu;

    /// <summary> Объект для открытия меню GPG-Login </summary>
    public GameObject gpgIn;
    /// <summary> Объект для закрытия меню GPG-Login </summary>
    public GameObject gpgOut;
    /// <summary> Объект для анимации SignIn/Out </summary>
    public GameObject gpgConnectCheck;

    /// <summary> Открытие/закрытие сети букв </summary>
    public Button socialnetworksB;
    /// <summary> Сеть букв Vk </summary>
    public GameObject socialnetworksBvk;
    /// <summary> Сеть букв Facebook </summary>
    public GameObject socialnetworksBfb;

     // Use this for initialization
    void Start () {       
        // Выключить все Bool-Объекты
        gpgIn.SetActive(false);
        gpgOut.SetActive(false);
        gpgConnectCheck.SetActive(false);  

        // Выключаем социальные кнопки
        socialnetworksBvk.SetActive(false);
        // Reset to 1 so the toggle starts closed, matching the hidden buttons; snButton opens on
        // any value below 2.
        PlayerPrefs.SetInt("snBCheck",1);
        socialnetworksBfb.SetActive(false);

        // Показ рекламы включен
        AdManager.Instance.adShowSmall();       


        // Текст из памяти ПК
        coinsMainMenu.text = "coins:" + PlayerPrefs.GetInt("CoinsWhole").ToString();
        // English is written first so the labels are filled even when "Translation" holds
        // something other than 0, 1 or 2; the branches below then overwrite it. "F1" keeps one
        // decimal, so 12.34 shows as 12.3.
        metersMainMenu.text = "metres:" + PlayerPrefs.GetFloat("MetersWhole").ToString("F1");
        letersMainMenu.text = "litres:" + PlayerPrefs.GetFloat("LetersWhole").ToString("F1");
        // Score is saved as a float; the cast drops the fraction, so 1234.9 shows as 1234.
        scoreMainMenu.text = "Score:" + ((ulong)PlayerPrefs.GetFloat("Score")).ToString();


        // An unset "Translation" reads as 0, so English is the default.
        if(PlayerPrefs.GetInt("Translation")==0) {
            // Текст из памяти ПК
            coinsMainMenu.text = "coins:" + PlayerPrefs.GetInt("CoinsWhole").ToString();
            metersMainMenu.text = "metres:" + PlayerPrefs.GetFloat("MetersWhole").ToString("F1");
            letersMainMenu.text = "litres:" + PlayerPrefs.GetFloat("LetersWhole").ToString("F1");
            scoreMainMenu.text = "Score:" + ((ulong)PlayerPrefs.GetFloat("Score")).ToString();
        }
        else if(PlayerPrefs.GetInt("Translation")==1) {
            // Текст из памяти ПК
            coinsMainMenu.text = "монети:" + PlayerPrefs.GetInt("CoinsWhole").ToString();
            metersMainMenu.text = "метри:" + PlayerPrefs.GetFloat("MetersWhole").ToString("F1");
            letersMainMenu.text = "лiтри:" + PlayerPrefs.GetFloat("LetersWhole").ToString("F1");
            scoreMainMenu.text = "Рахунок:" + ((ulong)PlayerPrefs.GetFloat("Score")).ToString();
        }
        else if(PlayerPrefs.GetInt("Translation")==2) {
            // Текст из памяти ПК
            coinsMainMenu.text = "монеты:" + PlayerPrefs.GetInt("CoinsWhole").ToString();
            metersMainMenu.text = "метры:" + PlayerPrefs.GetFloat("MetersWhole").ToString("F1");
            letersMainMenu.text = "литры:" + PlayerPrefs.GetFloat("LetersWhole").ToString("F1");
            scoreMainMenu.text = "Счет:" + ((ulong)PlayerPrefs.GetFloat("Score")).ToString();
        }
    }
    /// <summary> Обработка нажатия события Connect/Sign Out </summary>
    void Update() {
        // Polled every frame; only 1 means signed in. Unset (0) and 2 both show the connect
        // button.
        if(PlayerPrefs.GetInt("gpgInOut") == 1) {
            gpgIn.SetActive(false);
            gpgOut.SetActive(true);
        } else {
            gpgIn.SetActive(true);
            gpgOut.SetActive(false);
        }
    }

    /// <summary> Открыть менедер достижений </summary>
    public void ToGAchievementsM () {
        // When not signed in, only the short notice is shown; no sign-in attempt starts here.
        if(Social.localUser.authenticated) {
            Social.ShowAchievementsUI();
        } else {
            StartCoroutine(gpgConnect());
        }
    }
    /// <summary> Открыть доску результатов </summary>
    public void ToGLeaderboardM () {
        if(Social.localUser.authenticated) {
            Social.ShowLeaderboardUI();
        } else {
            StartCoroutine(gpgConnect());
        }
    }

    /// <summary> Авторизация Google PlayGames </summary>
    public void ConnectToGoogleServices() {
        // Success stores 1, which Update turns into the sign-out button on the next frame; failure
        // stores 2 and flashes the notice.
        Social.localUser.Authenticate((bool success) => {
        if (success) {
            PlayerPrefs.SetInt("gpgInOut",1);
        }
        else {
            PlayerPrefs.SetInt("gpgInOut",2);
            StartCoroutine(gpgConnect());
        }
    });
    }
    /// <summary> Выход из Google PlayGames </summary>
    public void DisConnectToGoogleServ() {
        PlayGamesPlatform.Instance.SignOut();
        // Stored as 2 so Update shows the connect button again on the next frame.
        PlayerPrefs.SetInt("gpgInOut",2);
    }

    /// <summary> Открытие и закрытие сети букв </summary>
    public void snButton() {
        // Values of 2 or more mean open; 1 or unset mean closed.
        if(PlayerPrefs.GetInt("snBCheck") >= 2 ) {
            PlayerPrefs.SetInt("snBCheck",1);
            socialnetworksBvk.SetActive(false);
            socialnetworksBfb.SetActive(false);

        } else {
            PlayerPrefs.SetInt("snBCheck",2);
            socialnetworksBvk.SetActive(true);
            socialnetworksBfb.SetActive(true);
            // The animation plays only when opening.
            socialnetworksB.GetComponent<Animation>().Play();
        }       
    }

    /// <summary> Facebook ссылка </summary>
    public void fbLike() {
        Application.OpenURL("fb://page/100000000000001");
    }
    /// <summary> Vkontakte ссылка </summary>
    public void vkLike() {
        Application.OpenURL("https://social.example/gamepage");
    }
    /// <summary> GooglePlayStore ссылка </summary>
    public void storeRate() {
        Application.OpenURL("market://details?id=com.example.game");
    }

    IEnumerator gpgConnect() {
        // Shows the notice for 1.5 s. A second call while one runs starts another coroutine, and
        // the first one's hide can cut the second short.
        gpgConnectCheck.SetActive(true);
        yield return new WaitForSeconds(1.5f);
        gpgConnectCheck.SetActive(false);
    }
}
