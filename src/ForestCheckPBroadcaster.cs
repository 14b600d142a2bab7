/*
 * Same checkpoint grading for the forest level: while the player is inside this trigger, Update
 * counts objects tagged Fluidball each frame, reports a forest achievement and raises
 * CheckPforest. Leaving the trigger clears cpReached2 and sends EndMenu to the FluidDetecPlayerM
 * that Start found under the Plate-tagged object.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class ForestCheckPBroadcaster : MonoBehaviour
{
	FluidDetecPlayerM fdpmScript3;
	public GameObject[] arrayOfFluid3;
	public bool cpReached2;

	void Start()
	{
		fdpmScript3 = GameObject.FindWithTag("Plate").GetComponentInChildren<FluidDetecPlayerM>();
	}

	void Update()
	{
		if (cpReached2 == true)
		{
			//achievements
			arrayOfFluid3 = GameObject.FindGameObjectsWithTag("Fluidball");
			// Example: 40 balls reach the top tier and store 3; 5 balls reach only the low tier,
			// which writes 1 only while the stored level is 0 or 1.
			if (arrayOfFluid3.Length >= 37)
			{
				Social.ReportProgress("ACHIEVEMENT_ID_FOREST_HIGH", 100.0f, (bool success2) =>
				{
				});
				if (PlayerPrefs.GetInt("CheckPforest") != 3)
				{
					PlayerPrefs.SetInt("CheckPforest", 3);
				}
			}
			else if (arrayOfFluid3.Length >= 15)
			{
				Social.ReportProgress("ACHIEVEMENT_ID_FOREST_MID", 100.0f, (bool success2) =>
			   {
			   });
				if (PlayerPrefs.GetInt("CheckPforest") <= 2)
				{
					PlayerPrefs.SetInt("CheckPforest", 2);
				}
			}
			else if (arrayOfFluid3.Length >= 1)
			{
				Social.ReportProgress("ACHIEVEMENT_ID_FOREST_LOW", 100.0f, (bool success2) =>
			   {
			   });
				if (PlayerPrefs.GetInt("CheckPforest") <= 1)
				{
					PlayerPrefs.SetInt("CheckPforest", 1);
				}
			}
			else if (arrayOfFluid3.Length == 0)
			{
				Social.ReportProgress("ACHIEVEMENT_ID_FOREST_NONE", 100.0f, (bool success2) =>
			   {
			   });
			}
		}
	}

	void OnTriggerEnter(Collider playerR)
	{
		if (playerR.gameObject.CompareTag("Player"))
		{
			cpReached2 = true;
		}
	}

	void OnTriggerExit(Collider playerR)
	{
		if (playerR.gameObject.CompareTag("Player"))
		{
			cpReached2 = false;

			fdpmScript3.SendMessage("EndMenu");
		}
	}
}
