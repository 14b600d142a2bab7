/*
 * Grades a checkpoint by how many objects tagged Fluidball exist while the player stands inside
 * this trigger. Entering sets cpReached, Update then recounts every frame and reports the matching
 * city achievement, and leaving clears the flag and sends EndMenu to the FluidDetecPlayerM that
 * Start found under the Plate-tagged object.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class CityCheckPBroadcaster : MonoBehaviour
{
	FluidDetecPlayerM fdpmScript2;
	public GameObject[] arrayOfFluid2;
	public bool cpReached;

	void Start()
	{
		fdpmScript2 = GameObject.FindWithTag("Plate").GetComponentInChildren<FluidDetecPlayerM>();
	}

	void Update()
	{
		if (cpReached == true)
		{
			//achievements
			arrayOfFluid2 = GameObject.FindGameObjectsWithTag("Fluidball");
			// Tiers are tested from the top, so 20 balls fail the 37 test and land on the middle
			// tier; CheckPcity is only raised, so a saved 3 stays 3 and a saved 1 becomes 2.
			if (arrayOfFluid2.Length >= 37)
			{
				Social.ReportProgress("ACHIEVEMENT_ID_CITY_HIGH", 100.0f, (bool success2) =>
				{
				});
				if (PlayerPrefs.GetInt("CheckPcity") != 3)
				{
					PlayerPrefs.SetInt("CheckPcity", 3);
				}
			}
			else if (arrayOfFluid2.Length >= 15)
			{
				Social.ReportProgress("ACHIEVEMENT_ID_CITY_MID", 100.0f, (bool success2) =>
			   {
			   });
				if (PlayerPrefs.GetInt("CheckPcity") <= 2)
				{
					PlayerPrefs.SetInt("CheckPcity", 2);
				}
			}
			else if (arrayOfFluid2.Length >= 1)
			{
				Social.ReportProgress("ACHIEVEMENT_ID_CITY_LOW", 100.0f, (bool success2) =>
			   {
			   });
				if (PlayerPrefs.GetInt("CheckPcity") <= 1)
				{
					PlayerPrefs.SetInt("CheckPcity", 1);
				}
			}
			else if (arrayOfFluid2.Length == 0)
			{
				Social.ReportProgress("ACHIEVEMENT_ID_CITY_NONE", 100.0f, (bool success2) =>
			   {
			   });
			}
		}
	}

	void OnTriggerEnter(Collider playerR)
	{
		if (playerR.gameObject.CompareTag("Player"))
		{
			cpReached = true;
		}
	}

	void OnTriggerExit(Collider playerR)
	{
		if (playerR.gameObject.CompareTag("Player"))
		{
			cpReached = false;

			fdpmScript2.SendMessage("EndMenu");
		}
	}
}
