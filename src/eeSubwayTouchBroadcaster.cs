using System.Collections.Generic;
using System.Collections;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine.EventSystems;

/// <summary>
/// Shows the "found" message on the first tap on the hidden subway item, and reports the subway
/// achievement on every tap.
/// </summary>
public class eeSubwayTouchBroadcaster : MonoBehaviour
{
	private GameObject eeDiscoveredM;
	private Image eeDiscComp5;
	private Text eeDiscComp6;
	public LayerMask layermask5;
	private Ray rayTouchs5;
	private bool eeDiscovered3 = true;

	/// <summary>
	/// Returns true for any UI hit, so taps through buttons or panels never reach the item.
	/// </summary>
	private bool IsPointerOverUIObject() {
		PointerEventData eventDataCurrentPosition = new PointerEventData (EventSystem.current);//define a pointer event data type varible to use with RaycastAll()
		eventDataCurrentPosition.position = new Vector2(Input.mousePosition.x, Input.mousePosition.y);//define a Vector2 variable to hold the pointers current position
		List<RaycastResult> results = new List<RaycastResult>();//define a list of raycast results and save a list to it
		EventSystem.current.RaycastAll (eventDataCurrentPosition, results);//save the information from the raycast of our pointer
		return results.Count > 0;//if we got a hit return true else return false
	}
	void Start()
	{
		// Needs an object tagged "eeMessage" carrying an Image and a child Text; otherwise the
		// lookups throw.
		eeDiscoveredM = GameObject.FindWithTag ("eeMessage");
		eeDiscComp5 = eeDiscoveredM.GetComponent<Image>();
		eeDiscComp6 = eeDiscoveredM.GetComponentInChildren<Text>();
	}

	void Update (){
		if (eeDiscovered3) {
			foreach (Touch touchs5 in Input.touches) {
				rayTouchs5 = Camera.main.ScreenPointToRay(touchs5.position);
				// Only the Began phase of a touch triggers, so holding does not repeat the call.
				if (Physics.Raycast(rayTouchs5, Mathf.Infinity, layermask5) && !IsPointerOverUIObject() && touchs5.phase == TouchPhase.Began) {
					EasterEpickUp ();
				}
			}
		}
	}
	public void EasterEpickUp()
	{
		// A missing key reads as 0. After the first find, only the report runs.
		if (PlayerPrefs.GetInt ("eeSubway") == 0) {
			Social.ReportProgress ("ACHIEVEMENT_ID_SUBWAY", 100.0, (bool success2) => {
			});

			PlayerPrefs.SetInt ("eeSubway", 1);

			eeDiscComp5.enabled = true;
			eeDiscComp6.enabled = true;

			StartCoroutine (EasterEMvisible ());
		}
		else 
		{
	    Social.ReportProgress ("ACHIEVEMENT_ID_SUBWAY", 100.0, (bool success2) => {
		});
		}


	}

	private IEnumerator EasterEMvisible()
	{
		yield return new WaitForSeconds(2.5f);
		eeDiscComp5.enabled = false;
		eeDiscComp6.enabled = false;
	}
}
