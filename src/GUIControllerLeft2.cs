/*
 * Adds relative torque along (-1,0,1) to the plate on each physics step for each touch on this
 * GUITexture. Only Began, Stationary or Moved touches count.
 */
using UnityEngine;

public class GUIControllerLeft2 : MonoBehaviour {

	/// <summary>
	/// Strength set in the Inspector; the diagonal vector has length about 1.41, so the applied
	/// torque is stronger than torque alone.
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
				
				
				
				//LEFT--DOWN
				if(gameObject.GetComponent<GUITexture>().HitTest(Input.GetTouch(i).position)){
					if(Input.GetTouch(i).phase == TouchPhase.Began){
						
						rb.AddRelativeTorque(new Vector3(-1,0,1) *torque *Time.fixedDeltaTime);
					}if(Input.GetTouch(i).phase == TouchPhase.Stationary){
						
						rb.AddRelativeTorque(new Vector3(-1,0,1) *torque *Time.fixedDeltaTime);
					}if(Input.GetTouch(i).phase == TouchPhase.Moved){
						
						rb.AddRelativeTorque(new Vector3(-1,0,1) *torque *Time.fixedDeltaTime);
					}
				}
			}
		}
	}
}
