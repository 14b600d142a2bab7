/*
 * Collects coins the player taps. A touch must begin on a collider in the chosen layers and not
 * over any UI element. Each such tap adds one coin, or two when BubbleCoinDouble is set. It then
 * destroys the coin and spawns a pickup particle. The shared coin count resets at start.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.EventSystems;


public class CoinsPickUp : MonoBehaviour {

	public LayerMask layermask;
	private Ray rayTouchs;
	private RaycastHit hitObj;

	public bool BubbleCoinDouble;

	public GameObject PickUpParticle;

	/// <summary>
	/// Tests the mouse position, not the touch position, against every UI raycaster; any hit counts
	/// as over UI.
	/// </summary>
	private bool IsPointerOverUIObject() {
		PointerEventData eventDataCurrentPosition = new PointerEventData(EventSystem.current);
		eventDataCurrentPosition.position = new Vector2(Input.mousePosition.x, Input.mousePosition.y);
		List<RaycastResult> results = new List<RaycastResult>();
		EventSystem.current.RaycastAll(eventDataCurrentPosition, results);
		return results.Count > 0;
	}


	void Start () {
		// Zeroes the shared coin counter once per scene start.
		Singleton<MainManager>.Instance.CoinNumber = 0;
	}
	

	void Update () {

		foreach (Touch t in Input.touches){
			rayTouchs = Camera.main.ScreenPointToRay (t.position );

			// The raycast runs for every touch, but only a touch in its Began phase collects, so
			// holding a finger on a coin scores once.
			if ((Physics.Raycast (rayTouchs, out hitObj, 
			                      Mathf.Infinity, layermask))
			    && (!IsPointerOverUIObject ()) && t.phase == TouchPhase.Began)  {
				if(!BubbleCoinDouble){
					PickUp();
				}else{
					PickUpDouble();
				}
				// Uses hitObj after Destroy; Unity destroys at the end of the frame, so the
				// position is still readable here.
				Instantiate(PickUpParticle, hitObj.transform.position, new Quaternion());
			}			
		}
	}

	/// <summary>
	/// Relies on hitObj set by the latest raycast in Update.
	/// </summary>
	public void PickUp(){

		Singleton<MainManager>.Instance.CoinNumber++;
		Destroy (hitObj.transform.gameObject);
	}

	private void PickUpDouble(){

		Singleton<MainManager>.Instance.CoinNumber+=2;
		Destroy (hitObj.transform.gameObject);
	}

}
