using System.Collections.Generic;
using System.Collections;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine.EventSystems;

/// <summary>
/// Shows the "found" message on the first tap on the hidden forest item, and reports the forest
/// achievement on every tap.
/// </summary>
public class eeForestTouchBroadcaster : MonoBehaviour
{
	private GameObject eeDiscoveredM;
	private Image eeDiscComp3;
	private Text eeDiscComp4;
	public LayerMask layermask4;
	private Ray rayTouchs4;
	private bool eeDiscovered2 = true;

	/// <summary>
	/// A hit on any UI element at the pointer blocks the tap, even if the item lies behind it.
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
		// Throws unless an object tagged "eeMessage" exists with an Image and a Text in its
		// children.
		eeDiscoveredM = GameObject.FindWithTag ("eeMessage");
		eeDiscComp3 = eeDiscoveredM.GetComponent<Image>();
		eeDiscComp4 = eeDiscoveredM.GetComponentInChildren<Text>();
	}

	void Update (){
		if (eeDiscovered2) {
			foreach (Touch touchs4 in Input.touches) {
				rayTouchs4 = Camera.main.ScreenPointToRay(touchs4.position);
				// Checking for TouchPhase.Began means one call per new touch, not one per frame
				// held.
				if (Physics.Raycast(rayTouchs4, Mathf.Infinity, layermask4) && !IsPointerOverUIObject() && touchs4.phase == TouchPhase.Began) {
					EasterEpickUp ();
				}
			}
		}
	}
	public void EasterEpickUp()
	{
		// A missing key reads as 0. Once set to 1, later taps skip the message but still report.
		if (PlayerPrefs.GetInt ("eeForest") == 0) {
			Social.ReportProgress ("ACHIEVEMENT_ID_FOREST", 100.0, (bool success2) => {
			});

			PlayerPrefs.SetInt ("eeForest", 1);

			eeDiscComp3.enabled = true;
			eeDiscComp4.enabled = true;

			StartCoroutine (EasterEMvisible ());
		}
		else 
		{
		Social.ReportProgress ("ACHIEVEMENT_ID_FOREST", 100.0, (bool success2) => {
		});
		}
			

	}

	private IEnumerator EasterEMvisible()
	{
		yield return new WaitForSeconds(2.5f);
		eeDiscComp3.enabled = false;
		eeDiscComp4.enabled = false;
	}
}
