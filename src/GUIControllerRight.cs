/*
 * Adds negative z relative torque to the plate on each physics step for each touch on this
 * GUITexture, opposite to GUIControllerLeft. Only Began, Stationary or Moved touches count.
 */
using UnityEngine;

public class GUIControllerRight : MonoBehaviour {

	/// <summary>
	/// Strength set in the Inspector; scaled by the fixed step.
	/// </summary>
	public float torque;

	private Rigidbody rb;
	private GameObject plate1;

	// Use this for initialization
	void Start () {
		plate1 = GameObject.FindWithTag ("Plate");
		rb = plate1.GetComponent<Rigidbody> ();
	}
	
	void FixedUpdate () {

		if(Input.touches.Length<=0){
			// NOTHING HAPPENS
			
			
		}else{
			// Each touch on the control adds torque, so two fingers on it double the push.
			for (int i=0; i<Input.touchCount; ++i) {

				//RIGHT
				if(gameObject.GetComponent<GUITexture>().HitTest(Input.GetTouch(i).position)){
					if(Input.GetTouch(i).phase == TouchPhase.Began){
						rb.AddRelativeTorque(Vector3.back *torque *Time.fixedDeltaTime);
					}if(Input.GetTouch(i).phase == TouchPhase.Stationary){
						rb.AddRelativeTorque(Vector3.back *torque *Time.fixedDeltaTime);
					}if(Input.GetTouch(i).phase == TouchPhase.Moved){
						rb.AddRelativeTorque(Vector3.back *torque *Time.fixedDeltaTime);
					}
				}
			}
		}
	}
}
