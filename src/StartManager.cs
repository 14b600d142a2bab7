using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

/// <summary>
/// Reads saved progress from PlayerPrefs when the start menu opens and lights up the icons for
/// found secrets and earned stars.
/// </summary>
public class StartManager : MonoBehaviour
{
    public Text MaxMendless1;
    public Text chkptStartMenu;
    public Image EasterEggCity;
    public Image EasterEggForest;
    public Image EasterEggSubway;

    public Image Star1City;
    public Image Star2City;
    public Image Star3City;

    public Image Star1Forest;
    public Image Star2Forest;
    public Image Star3Forest;

    public Image Star1Subway;
    public Image Star2Subway;
    public Image Star3Subway;

    void Start()
    {

        AdManager.Instance.adTempRemove();

        // Color is a struct, so each of these is a copy with its alpha raised. An image changes
        // only when its copy is assigned back in the checks below; otherwise it keeps the color
        // set in the scene.
        Color col = EasterEggCity.color;
        col.a = 255f;
        Color col1 = EasterEggForest.color;
        col1.a = 255f;
        Color col2 = EasterEggSubway.color;
        col2.a = 255f;

        Color col3 = Star1City.color;
        col3.a = 255f;
        Color col4 = Star2City.color;
        col4.a = 255f;
        Color col5 = Star3City.color;
        col5.a = 255f;

        Color col6 = Star1Forest.color;
        col6.a = 255f;
        Color col7 = Star2Forest.color;
        col7.a = 255f;
        Color col8 = Star3Forest.color;
        col8.a = 255f;

        Color col9 = Star1Subway.color;
        col9.a = 255f;
        Color col10 = Star2Subway.color;
        col10.a = 255f;
        Color col11 = Star3Subway.color;
        col11.a = 255f;

        // check Max Meters E n d l e s s   1
        MaxMendless1.text = PlayerPrefs.GetFloat("MaxMetersE1").ToString("F1") + "m";

        // check CheckPoint
        chkptStartMenu.text = PlayerPrefs.GetInt("CheckPoint").ToString() + " ";


        // check E a s t e r   E g g  City
        if (PlayerPrefs.GetInt("eeCity") == 1)
        {
            // GetInt returns 0 for a missing key, so a secret that was never found leaves its
            // image as it was.
            EasterEggCity.color = col;
        }
        // check E a s t e r   E g g  Forest
        if (PlayerPrefs.GetInt("eeForest") == 1)
        {
            EasterEggForest.color = col1;
        }
        // check E a s t e r   E g g  Subway
        if (PlayerPrefs.GetInt("eeSubway") == 1)
        {
            EasterEggSubway.color = col2;
        }

        // check x3 S t a r s    C i t y
        if (PlayerPrefs.GetInt("CheckPcity") == 3)
        {
            // Stars fill from the first one up. A value other than 1, 2 or 3, including the 0 of a
            // missing key, leaves all three stars unchanged.
            Star1City.color = col3;
            Star2City.color = col4;
            Star3City.color = col5;
        }
        // check x2 S t a r s    C i t y
        else if (PlayerPrefs.GetInt("CheckPcity") == 2)
        {
            Star1City.color = col3;
            Star2City.color = col4;
        }
        // check x1 S t a r s    C i t y
        else if (PlayerPrefs.GetInt("CheckPcity") == 1)
        {
            Star1City.color = col3;
        }

        // check x3 S t a r s    J u n g l e
        if (PlayerPrefs.GetInt("CheckPforest") == 3)
        {
            // Same rule for the forest, read from CheckPforest.
            Star1Forest.color = col6;
            Star2Forest.color = col7;
            Star3Forest.color = col8;
        }
        // check x2 S t a r s    J u n g l e
        else if (PlayerPrefs.GetInt("CheckPforest") == 2)
        {
            Star1Forest.color = col6;
            Star2Forest.color = col7;
        }
        // check x1 S t a r s    J u n g l e
        else if (PlayerPrefs.GetInt("CheckPforest") == 1)
        {
            Star1Forest.color = col6;
        }

        // check x3 S t a r s    S u b w a y
        if (PlayerPrefs.GetInt("CheckPsubway") == 3)
        {
            Star1Subway.color = col9;
            Star2Subway.color = col10;
            Star3Subway.color = col11;
        }
        // check x2 S t a r s    S u b w a y
        else if (PlayerPrefs.GetInt("CheckPsubway") == 2)
        {
            Star1Subway.color = col9;
            Star2Subway.color = col10;
        }
        // check x1 S t a r s    S u b w a y
        else if (PlayerPrefs.GetInt("CheckPsubway") == 1)
        {
            Star1Subway.color = col9;
        }


    }



}
