using System.Collections.Generic;
using System.Collections;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine.EventSystems;

/// <summary>
/// Shows the "found" message on the first tap on the hidden city item, and reports the city
/// achievement on every tap.
/// </summary>
public class eeCityTouchBroadcaster : MonoBehaviour
{
	private GameObject eeDiscoveredM;
	private Image eeDiscComp;
	private Text eeDiscComp2;
	public LayerMask layermask3;
	private Ray rayTouchs3;
	private bool eeDiscovered = true;

	/// <summary>
	/// Any UI element under the pointer counts as a hit, so a tap on a button in front of the item
	/// is ignored.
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
		// The scene needs an object tagged "eeMessage" with an Image and a child Text, or these
		// lookups throw.
		eeDiscoveredM = GameObject.FindWithTag ("eeMessage");
		eeDiscComp = eeDiscoveredM.GetComponent<Image>();
		eeDiscComp2 = eeDiscoveredM.GetComponentInChildren<Text>();
	}

	void Update (){
		if (eeDiscovered) {
			foreach (Touch touchs3 in Input.touches) {
				rayTouchs3 = Camera.main.ScreenPointToRay(touchs3.position);
				// Only TouchPhase.Began counts, so a held finger fires once.
				if (Physics.Raycast(rayTouchs3, Mathf.Infinity, layermask3) && !IsPointerOverUIObject() && touchs3.phase == TouchPhase.Began) {
					EasterEpickUp ();
				}
			}
		}
	}
	public void EasterEpickUp()
	{
		// A missing key reads as 0, so a fresh install counts as not found.
		if (PlayerPrefs.GetInt ("eeCity") == 0) {
			PlayerPrefs.SetInt ("eeCity", 1);
			Social.ReportProgress ("ACHIEVEMENT_ID_CITY", 100.0, (bool success2) => {
			});

			eeDiscComp.enabled = true;
			eeDiscComp2.enabled = true;

			StartCoroutine (EasterEMvisible ());
		}
		else 
		{
			Social.ReportProgress ("ACHIEVEMENT_ID_CITY", 100.0, (bool success2) => {
			});
		}

	}

	private IEnumerator EasterEMvisible()
	{
		yield return new WaitForSeconds(2.5f);
		eeDiscComp.enabled = false;
		eeDiscComp2.enabled = false;
	}
}
