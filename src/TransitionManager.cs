/*
 * Menu button handlers that load scenes and lock the Jungle and Subway locations behind stars
 * stored in PlayerPrefs. They also show a full-screen ad on every third location start. Start
 * caches the ad counter and, in MenuStart, tints the buttons of unlocked locations. The location
 * handlers share the counter logic and, when a location is locked, show a notice for three seconds
 * instead.
 */
using System.Collections; 
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class TransitionManager : MonoBehaviour
{
    public Text NeedPrvStar;
    public Image JungleBtn;
    public Image SubwayBtn;
    /// <summary>
    /// White at alpha 65 of 255, about a quarter opacity.
    /// </summary>
    Color btnClr = new Color32(255, 255, 255, 65);
    private int OneAdPlus = 1;
    int CountToBigAd = 0;

    public void Start()
    {
        // Read once per scene start, so every press in this scene stores this value plus one
        // rather than the current stored value.
        CountToBigAd = PlayerPrefs.GetInt("TempForBigAd");

        switch (SceneManager.GetActiveScene().name)
        {
            case "MenuStart":
                NeedPrvStar.enabled = false;
                // Returning here skips the Subway check, so Subway is tinted only when City also
                // has a star.
                if (PlayerPrefs.GetInt("CheckPcity") >= 1)
                {
                    JungleBtn.color = btnClr;
                }
                else
                {
                    return;
                }
                if (PlayerPrefs.GetInt("CheckPforest") >= 1)
                {
                    SubwayBtn.color = btnClr;
                    return;
                }
                else
                {
                    return;
                }
        }
    }

    public void BackButton()
    {
        SceneManager.LoadScene("MenuMain");
    }

    public void StarButton()
    {
        SceneManager.LoadScene("MenuStart");
    }
    public void EndlessMarathonButton(int num)
    {
        // Counter trace: a stored 0 becomes 1; the next scene start reads 1 and a press stores 2;
        // the press after that shows the ad and deletes the key, which PlayerPrefs then reads as 0
        // again.
        if (PlayerPrefs.GetInt("TempForBigAd") >= 2)
        {
            AdManager.Instance.adShowBig();
            PlayerPrefs.DeleteKey("TempForBigAd");
        }
        else
        {
            PlayerPrefs.SetInt("TempForBigAd", CountToBigAd + OneAdPlus);
        }       
        // timeScale carries over across scene loads, so resetting it here keeps the loaded scene
        // from inheriting paused or slowed time.
        Time.timeScale = 1.0f;
        LoadingScr.LoadScene(num);
    }

    public void Location1City(int num)
    {
        if (PlayerPrefs.GetInt("TempForBigAd") >= 2)
        {
            AdManager.Instance.adShowBig();
            PlayerPrefs.DeleteKey("TempForBigAd");
        }
        else
        {
            PlayerPrefs.SetInt("TempForBigAd", CountToBigAd + OneAdPlus);
        }
        Time.timeScale = 1.0f;
        LoadingScr.LoadScene(num);
    }

    public void Location2ForestJungle(int num)
    {
        // Jungle needs at least one City star; otherwise the notice shows and no scene loads.
        if (PlayerPrefs.GetInt("CheckPcity") >= 1)
        {
            if (PlayerPrefs.GetInt("TempForBigAd") >= 2)
            {
                AdManager.Instance.adShowBig();
                PlayerPrefs.DeleteKey("TempForBigAd");
            }
            else
            {
                PlayerPrefs.SetInt("TempForBigAd", CountToBigAd + OneAdPlus);
            }
            Time.timeScale = 1.0f;
            LoadingScr.LoadScene(num);
        }
        else
        {
            StartCoroutine(MessNeedStars());
        }
    }

    public void Location3Subway(int num)
    {
        // Subway needs at least one Forest star.
        if (PlayerPrefs.GetInt("CheckPforest") >= 1)
        {
            if (PlayerPrefs.GetInt("TempForBigAd") >= 2)
            {
                AdManager.Instance.adShowBig();
                PlayerPrefs.DeleteKey("TempForBigAd");
            }
            else
            {
                PlayerPrefs.SetInt("TempForBigAd", CountToBigAd + OneAdPlus);
            }
            Time.timeScale = 1.0f;
            LoadingScr.LoadScene(num);
        }
        else
        {
            StartCoroutine(MessNeedStars());
        }
    }
    public void ShopButton()
    {
        SceneManager.LoadScene("MenuShop");
    }

    public void AchmntsDqfc()
    {
        SceneManager.LoadScene("MenuAchievementsdqfc");
    }

    public void SettingsButtton()
    {
        SceneManager.LoadScene("MenuSettings");
    }

    public void TutorialButton()
    {
        SceneManager.LoadScene("MenuTutor-pics");
    }
 
    public void ExitButton()
    {
        Application.Quit();
    }


    /// <summary>
    /// WaitForSeconds follows scaled time; each press starts its own coroutine, and the first one
    /// to finish hides the text.
    /// </summary>
    IEnumerator MessNeedStars()
    {
        NeedPrvStar.enabled = true;
        yield return new WaitForSeconds(3);
        NeedPrvStar.enabled = false;
    }

}
