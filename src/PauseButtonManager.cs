/*
 * Drives the in-level flow: a short countdown at start and after resuming, the pause menu, confirm
 * dialogs, scene exits and the end-of-run menu. Start hides every panel, reads stored totals and
 * the ad counter from PlayerPrefs, pauses all audio and starts CountDown, which ends by showing
 * the pause button. The pause and end menus share one star and easter-egg display for the three
 * story scenes, driven by the CheckP and ee keys. Singleton<T> gives MainManager one
 * scene-surviving instance that supplies the run's numbers.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class PauseButtonManager : MonoBehaviour
{
	[SerializeField] GameObject coinsTextInGame;  
	[SerializeField] GameObject metersTextInGame;  
	[SerializeField] GameObject letersTextInGame;  
	public GameObject yesForSA;
	public GameObject yesForMM;
	GameObject PausedMenu;
	GameObject PauseButton;
	GameObject YouSureQ;
	GameObject EndGameMenu;
	/// <summary>
	/// Stored totals read once in Start; EndGMenuAppears adds this run's numbers to these bases,
	/// not to whatever is stored by then.
	/// </summary>
	int pluscoins;
	float plusmeters;
	float plusScoreAll;
	float plusMaxMendls1;

	public Image imageEasterEPause;
	public Image imageEasterEEndG;
	public GameObject StarsStoryPanel;
	public Image Star1;
	public Image Star2;
	public Image Star3;
	public GameObject CheckPmark2;

	public GameObject EasterMessage;
	Image EasterMessage2;
	Text EasterMessage3;
	public Image EasterEggPause;
	public Image EasterEggEnd;

	public GameObject InvicibleDet;

	public GameObject CountReady;
	public GameObject CountSet;
	public GameObject CountWalk;

	AudioSource[] allaudioS;
	private bool isPaused;
	/// <summary>
	/// Step added to the ad counter each time the player leaves or restarts a scene.
	/// </summary>
	int OneAdPlus2 = 1;
	/// <summary>
	/// TempForBigAd2 as read in Start, with anything at or below zero treated as 0.
	/// </summary>
	int CountToBigAd2;
	int ConverForgpg;
	// Start is called before the first frame update
	void Start()
	{
		AdManager.Instance.adTempRemove();
		AdManager.Instance.adLoadBig();

		// A missing key reads as 0, so a fresh install or a just-reset counter starts at zero.
		if (PlayerPrefs.GetInt("TempForBigAd2") <= 0)
		{
			CountToBigAd2 = 0;
		}
		else
		{
			CountToBigAd2 = PlayerPrefs.GetInt("TempForBigAd2");
		}

		Screen.sleepTimeout = SleepTimeout.NeverSleep;

		// The panels are found by name before any is hidden, since GameObject.Find skips inactive
		// objects.
		PausedMenu = GameObject.Find("PauseMenu");
		EndGameMenu = GameObject.Find("EndGameMenu");
		PauseButton = GameObject.Find("PauseButton");
		YouSureQ = GameObject.Find("YouSureQ");
		YouSureQ.SetActive(false);
		PausedMenu.SetActive(false);
		PauseButton.SetActive(false);
		EndGameMenu.SetActive(false);

		StarsStoryPanel.SetActive(false);

		EasterMessage2 = EasterMessage.GetComponent<Image>();
		EasterMessage2.enabled = false;
		EasterMessage3 = EasterMessage.GetComponentInChildren<Text>();
		EasterMessage3.enabled = false;

		Time.timeScale = 1f;

		pluscoins = PlayerPrefs.GetInt("CoinsWhole");
		plusmeters = PlayerPrefs.GetFloat("MetersWhole");
		plusScoreAll = PlayerPrefs.GetFloat("Score");
		plusMaxMendls1 = PlayerPrefs.GetFloat("MaxMetersE1");
		string sceneName = SceneManager.GetActiveScene().name;

		// The checkpoint mark stays visible only in endlessmap1.
		if (sceneName != "endlessmap1")
		{
		CheckPmark2.SetActive(false);
		}

		InvicibleDet.SetActive(false);

		if (PlayerPrefs.GetInt("Controls") == 1)
		{
			InvicibleDet.SetActive(true);
		}

		CountReady.SetActive(false);
		CountSet.SetActive(false);
		CountWalk.SetActive(false);

		// Every audio source is paused so nothing plays during the countdown; CountDown unpauses
		// them when it ends.
		allaudioS = FindObjectsOfType(typeof(AudioSource)) as AudioSource[];


		foreach (AudioSource audioOne in allaudioS)
		{
			audioOne.Pause();
		}

		StartCoroutine(CountDown());

	}
	IEnumerator CountDown()
	{
		// WaitForSeconds counts scaled time, so at a scale of 0.001 a wait of 0.001 lasts about
		// one real second and 0.0006 about 0.6 seconds, while the world barely moves.
		Time.timeScale = 0.001f;
		CountReady.SetActive(true);
		yield return new WaitForSeconds(0.001f);
		CountReady.SetActive(false);
		CountSet.SetActive(true);
		yield return new WaitForSeconds(0.0006f);
		CountSet.SetActive(false);
		AdManager.Instance.adTempRemove();
		CountWalk.SetActive(true);
		yield return new WaitForSeconds(0.0006f);
		CountWalk.SetActive(false);
		Time.timeScale = 1f;
		allaudioS = FindObjectsOfType(typeof(AudioSource)) as AudioSource[];


		foreach (AudioSource audioOne in allaudioS)
		{
			audioOne.UnPause();
		}


		CourtStop();
	}
	/// <summary>
	/// Runs when the countdown finishes; the pause button stays hidden until then.
	/// </summary>
	public void CourtStop()
	{
		StopCoroutine(CountDown());
		PauseButton.SetActive(true);
	}
	/// <summary>
	/// Losing focus or being sent to the background opens the pause menu, unless the run has ended.
	/// </summary>
	private void OnApplicationFocus(bool hasFocus)
    {
        isPaused = !hasFocus;
        if (isPaused && !EndGameMenu.activeSelf)
        {
			PauseButt();
        }
    }

    private void OnApplicationPause(bool pauseStatus)
    {
        isPaused = pauseStatus;
        if (isPaused && !EndGameMenu.activeSelf)
        {
			PauseButt();
        }
    }
	/// <summary>
	/// Rebuilds the run score each frame as meters plus coins plus letters plus checkpoint, e.g.
	/// 120 + 15 + 3 + 2 = 140, so EndGMenuAppears reads the latest frame's total.
	/// </summary>
	void Update()
	{
		//SCORE ALL Update()
		Singleton<MainManager>.Instance.ScoreNumber = Singleton<MainManager>.Instance.MeterNumber + Singleton<MainManager>.Instance.CoinNumber + Singleton<MainManager>.Instance.LeterNumber + Singleton<MainManager>.Instance.CheckPoint;
	}
	/// <summary>
	/// Opens the pause menu and freezes the run. In the three story scenes it lights stars for that
	/// scene's stored checkpoint level and the easter-egg icons when the matching ee key is 1; in
	/// endlessmap1 the star panel and easter-egg image are hidden instead.
	/// </summary>
	public void PauseButt()
	{
		AdManager.Instance.adShowSmallcenter();
		// Copies of the current colors with alpha raised; they are assigned only where a star or
		// egg is earned, so unearned ones keep their original alpha.
		Color colorOne = Star1.color;
		colorOne.a = 255f;
		Color colorTwo = Star2.color;
		colorTwo.a = 255f;
		Color colorThree = Star3.color;
		colorThree.a = 255f;

		Color colorOne2 = EasterEggPause.color;
		colorOne2.a = 255f;

		Color colorOne3 = EasterEggEnd.color;
		colorOne3.a = 255f;

		string sceneName = SceneManager.GetActiveScene().name;
		if (sceneName != "endlessmap1")
		{
			if (sceneName == "location1-city")
			{
					// Levels are cumulative: level 2 lights Star1 and Star2, level 3 all three,
					// and 0 or a missing key lights none.
					if (PlayerPrefs.GetInt("CheckPcity") == 1)
					{
						Star1.color = colorOne;
					}
					else if (PlayerPrefs.GetInt("CheckPcity") == 2)
					{
						Star1.color = colorOne;
						Star2.color = colorTwo;
					}
					else if (PlayerPrefs.GetInt("CheckPcity") == 3)
					{
						Star1.color = colorOne;
						Star2.color = colorTwo;
						Star3.color = colorThree;
					}
			}


			if (sceneName == "location2-forestjungle")
			{
				if (PlayerPrefs.GetInt("CheckPforest") == 1)
				{
					Star1.color = colorOne;
				}
				else if (PlayerPrefs.GetInt("CheckPforest") == 2)
				{
					Star1.color = colorOne;
					Star2.color = colorTwo;
				}
				else if (PlayerPrefs.GetInt("CheckPforest") == 3)
				{
					Star1.color = colorOne;
					Star2.color = colorTwo;
					Star3.color = colorThree;
				}
			}

			if (sceneName == "location3-subway")
			{
					if (PlayerPrefs.GetInt("CheckPsubway") == 1)
					{
					Star1.color = colorOne;
					}
					else if (PlayerPrefs.GetInt("CheckPsubway") == 2)
					{
					Star1.color = colorOne;
					Star2.color = colorTwo;
					}
					else if (PlayerPrefs.GetInt("CheckPsubway") == 3)
					{
					Star1.color = colorOne;
					Star2.color = colorTwo;
					Star3.color = colorThree;
					}
			}

			StarsStoryPanel.SetActive(true);

			if (sceneName == "location1-city")
			{
				if (PlayerPrefs.GetInt("eeCity") == 1)
				{
					EasterEggPause.color = colorOne2;
					EasterEggEnd.color = colorOne3;
				}
			}

			if (sceneName == "location2-forestjungle")
			{
				if (PlayerPrefs.GetInt("eeForest") == 1)
				{
					EasterEggPause.color = colorOne2;
					EasterEggEnd.color = colorOne3;
				}
			}

			if (sceneName == "location3-subway")
			{
				if (PlayerPrefs.GetInt("eeSubway") == 1)
				{
			EasterEggPause.color = colorOne2;
			EasterEggEnd.color = colorOne3;
				}
			}

			imageEasterEPause.enabled = true;
		}
		else
		{
			imageEasterEPause.enabled = false;

			StarsStoryPanel.SetActive(false);
		}


		PausedMenu.SetActive(true);
		PauseButton.SetActive(false);
		// A near-zero scale freezes gameplay in practice; ResumeGame raises it again before its
		// countdown.
		Time.timeScale = 0.0000001f;

		allaudioS = FindObjectsOfType(typeof(AudioSource)) as AudioSource[];


		foreach (AudioSource audioOne in allaudioS)
		{
			audioOne.Pause();
		}
	}

	/// <summary>
	/// Hides the menus and replays the start countdown, which restores full time scale and unpauses
	/// audio when it finishes.
	/// </summary>
	public void ResumeGame()
	{
		PausedMenu.SetActive(false);

			StarsStoryPanel.SetActive(false);

		Time.timeScale = 0.001f;

		StartCoroutine(CountDown());
	}

	/// <summary>
	/// Opens the shared confirm dialog with only the yes button that returns to the menu;
	/// StartAgainForPauseMUSure shows the other one.
	/// </summary>
	public void BacktoMenuInPauseMUSure()
	{
		PausedMenu.SetActive(false);
		YouSureQ.SetActive(true);

		yesForSA.SetActive(false);
		yesForMM.SetActive(true);
	}
	/// <summary>
	/// Scene exits share one ad rule: if the stored counter is 4 or more, a big ad is shown and the
	/// key deleted; otherwise it becomes the Start value plus one. E.g. starting at 3, leaving
	/// writes 4, and the next exit shows the ad and resets it.
	/// </summary>
	public void BacktoMenuInPauseMYes(int num)
	{
		AdManager.Instance.adTempRemove();


		if (PlayerPrefs.GetInt("TempForBigAd2") >= 4)
		{
			AdManager.Instance.adShowBig();
			PlayerPrefs.DeleteKey("TempForBigAd2");
		}
		else
		{
			PlayerPrefs.SetInt("TempForBigAd2", CountToBigAd2 + OneAdPlus2);

		}

		string sceneName = SceneManager.GetActiveScene().name;

		if (sceneName == "endlessmap1")
		{
			// The endless best distance is kept as the larger of the stored value and this run's.
			PlayerPrefs.SetFloat("MaxMetersE1", Mathf.Max(plusMaxMendls1, Singleton<MainManager>.Instance.MaxMetersEndls1));
		}

		// Time scale is global and survives scene loads, so the paused scale would otherwise carry
		// into the next scene.
		Time.timeScale = 1f;
		LoadingScr.LoadScene(num);

	}
	public void BacktoMenuInPauseMNo()
	{
		YouSureQ.SetActive(false);
		PausedMenu.SetActive(true);
	}

	/// <summary>
	/// Same ad counting, best-distance save and time reset as BacktoMenuInPauseMYes.
	/// </summary>
	public void EnterShop(int num)
	{
		AdManager.Instance.adTempRemove();
		if (PlayerPrefs.GetInt("TempForBigAd2") >= 4)
		{
			AdManager.Instance.adShowBig();
			PlayerPrefs.DeleteKey("TempForBigAd2");
		}
		else
		{
			PlayerPrefs.SetInt("TempForBigAd2", CountToBigAd2 + OneAdPlus2);

		}

		string sceneName = SceneManager.GetActiveScene().name;

		if (sceneName == "endlessmap1")
		{
			PlayerPrefs.SetFloat("MaxMetersE1", Mathf.Max(plusMaxMendls1, Singleton<MainManager>.Instance.MaxMetersEndls1));
		}

		Time.timeScale = 1f;
		LoadingScr.LoadScene(num);
	}

	/// <summary>
	/// Same exit steps as BacktoMenuInPauseMYes, without the confirm dialog.
	/// </summary>
	public void BacktoMenu(int num)
	{
		AdManager.Instance.adTempRemove();
		if (PlayerPrefs.GetInt("TempForBigAd2") >= 4)
		{
			AdManager.Instance.adShowBig();
			PlayerPrefs.DeleteKey("TempForBigAd2");
		}
		else
		{
			PlayerPrefs.SetInt("TempForBigAd2", CountToBigAd2 + OneAdPlus2);

		}

		string sceneName = SceneManager.GetActiveScene().name;

		if (sceneName == "endlessmap1")
		{
			PlayerPrefs.SetFloat("MaxMetersE1", Mathf.Max(plusMaxMendls1, Singleton<MainManager>.Instance.MaxMetersEndls1));
		}

		Time.timeScale = 1f;
		LoadingScr.LoadScene(num);
	}

	public void StartAgainForPauseMUSure()
	{
		PausedMenu.SetActive(false);
		YouSureQ.SetActive(true);

		yesForMM.SetActive(false);
		yesForSA.SetActive(true);
	}
	/// <summary>
	/// Restart only increments the ad counter and never shows the big ad; the reloaded scene's
	/// Start sets the time scale back to 1.
	/// </summary>
	public void StartAgainForPauseMYes()
	{
		PlayerPrefs.SetInt("TempForBigAd2", CountToBigAd2 + OneAdPlus2);

		SceneManager.LoadScene(SceneManager.GetActiveScene().name);
	}

	public void StartAgainForPauseMNo()
	{
		YouSureQ.SetActive(false);
		PausedMenu.SetActive(true);
	}

	/// <summary>
	/// Same restart as StartAgainForPauseMYes, without the confirm step.
	/// </summary>
	public void StartAgain()
	{
		PlayerPrefs.SetInt("TempForBigAd2", CountToBigAd2 + OneAdPlus2);
		SceneManager.LoadScene(SceneManager.GetActiveScene().name);
	}

	/// <summary>
	/// Ends the run: saves this run's meters, coins and score added to the totals read in Start,
	/// reports the floored total score to the leaderboard, hides the HUD counters and shows the end
	/// menu with the same star and egg display as PauseButt.
	/// </summary>
	public void EndGMenuAppears()
	{
		AdManager.Instance.adShowSmallcenter();

		Color colorOne = Star1.color;
		colorOne.a = 255f;
		Color colorTwo = Star2.color;
		colorTwo.a = 255f;
		Color colorThree = Star3.color;
		colorThree.a = 255f;

		Color colorOne2 = EasterEggPause.color;
		colorOne2.a = 255f;

		Color colorOne3 = EasterEggEnd.color;
		colorOne3.a = 255f;

		//normal addition
		PlayerPrefs.SetFloat("MetersWhole", plusmeters + Singleton<MainManager>.Instance.MeterNumber);
		PlayerPrefs.SetInt("CoinsWhole", pluscoins + Singleton<MainManager>.Instance.CoinNumber);
		PlayerPrefs.SetFloat("Score", plusScoreAll + Singleton<MainManager>.Instance.ScoreNumber);
		// Flooring gives the whole number the leaderboard takes, e.g. 1234.7 becomes 1234.
		ConverForgpg = Mathf.FloorToInt(plusScoreAll + Singleton<MainManager>.Instance.ScoreNumber);
		Social.ReportScore(ConverForgpg, "LEADERBOARD_ID_SCORE", (bool success5) =>
						   {
						   });

		coinsTextInGame.SetActive(false);
		metersTextInGame.SetActive(false);
		letersTextInGame.SetActive(false);
		EndGameMenu.SetActive(true);
		PauseButton.SetActive(false);
		
		string sceneName = SceneManager.GetActiveScene().name;
		if (sceneName != "endlessmap1")
		{
			if (sceneName == "location1-city")
			{
				if (PlayerPrefs.GetInt("CheckPcity") == 1)
				{
					Star1.color = colorOne;
				}
				else if (PlayerPrefs.GetInt("CheckPcity") == 2)
				{
					Star1.color = colorOne;
					Star2.color = colorTwo;
				}
				else if (PlayerPrefs.GetInt("CheckPcity") == 3)
				{
					Star1.color = colorOne;
					Star2.color = colorTwo;
					Star3.color = colorThree;
				}
			}


			if (sceneName == "location2-forestjungle")
			{
					if (PlayerPrefs.GetInt("CheckPforest") == 1)
				{
					Star1.color = colorOne;
				}
				else if (PlayerPrefs.GetInt("CheckPforest") == 2)
				{
					Star1.color = colorOne;
					Star2.color = colorTwo;
				}
				else if (PlayerPrefs.GetInt("CheckPforest") == 3)
				{
					Star1.color = colorOne;
					Star2.color = colorTwo;
					Star3.color = colorThree;
				}
			}


			if (sceneName == "location3-subway")
				{
					if (PlayerPrefs.GetInt("CheckPsubway") == 1)
					{
						Star1.color = colorOne;
					}
					else if (PlayerPrefs.GetInt("CheckPsubway") == 2)
					{
						Star1.color = colorOne;
						Star2.color = colorTwo;
					}
					else if (PlayerPrefs.GetInt("CheckPsubway") == 3)
					{
						Star1.color = colorOne;
						Star2.color = colorTwo;
						Star3.color = colorThree;
					}
				}

			StarsStoryPanel.SetActive(true);
			
			if (sceneName == "location1-city")
				{
					if (PlayerPrefs.GetInt("eeCity") == 1)
					{
						EasterEggPause.color = colorOne2;
						EasterEggEnd.color = colorOne3;
					}
				}

				if (sceneName == "location2-forestjungle")
				{
					if (PlayerPrefs.GetInt("eeForest") == 1)
					{
						EasterEggPause.color = colorOne2;
						EasterEggEnd.color = colorOne3;
					}
				}

				if (sceneName == "location3-subway")
				{
					if (PlayerPrefs.GetInt("eeSubway") == 1)
					{
				EasterEggPause.color = colorOne2;
						EasterEggEnd.color = colorOne3;
					}
				}

			imageEasterEEndG.enabled = true;
			}
		else
		{
			imageEasterEEndG.enabled = false;

			StarsStoryPanel.SetActive(false);
		}


	}
}

/// <summary>
/// Lazy single instance of T: Instance finds an existing T in the scene or creates a GameObject
/// named after T to hold one.
/// </summary>
public class Singleton<T> : MonoBehaviour where T : MonoBehaviour
{


    private static T _instance;//stores the instance so it can be reached from everywhere
    public static T Instance
    {
        get
        {
            if (_instance == null)
            {//if there is no _instance reference given or set....
                _instance = FindObjectOfType<T>();//looks for an existing T in the scene
                if (_instance == null)
                {//if there still is no _instance reference given or set....
                    GameObject saverStorage = new GameObject(typeof(T).Name);//creates a new game object named after T
                    _instance = saverStorage.AddComponent<T>();//sets the _instance to this Class T 
                }
            }

            return _instance;
        }
    }


    public virtual void Awake()//keeps the first instance and destroys duplicates
    {
        if (_instance == null)
        {
            _instance = this as T;
            // Only the kept instance is marked to survive scene loads, such as the reloads and
            // LoadingScr calls above.
            DontDestroyOnLoad(gameObject);
        }
        else
        {
            Destroy(gameObject);
        }
    }


}
