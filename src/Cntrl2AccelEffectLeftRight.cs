/*
 * Tilts the plate with torque based on how far the device has moved since Start. The sideways
 * change in acceleration drives torque about local z, and the forward change drives torque about
 * local x.
 */
using UnityEngine;

public class Cntrl2AccelEffectLeftRight : MonoBehaviour {

	public float torqueVelocity;

	private Rigidbody rb;
	private GameObject plate1;
	private float initialOrientationX;
	private float initialOrientationY;
    private float plateacceX;
	private float plateacceY;

	// Use this for initialization
	void Start () {



		// A stored Tilt of 0 or less, including 0 from a missing key, falls back to a strength of
		// 12.
		if (PlayerPrefs.GetFloat ("Tilt") > 0f) {
			torqueVelocity = PlayerPrefs.GetFloat ("Tilt");
		} else {
			torqueVelocity = 12f;
		}
        
			
		plate1 = GameObject.FindWithTag ("Plate");
		rb = plate1.GetComponent<Rigidbody>();
		initialOrientationX = Input.acceleration.x;
		initialOrientationY = Input.acceleration.y;
	}
	
	void FixedUpdate () {

		// In FixedUpdate, Time.deltaTime is the fixed step. With a baseline x of 0, a current x of
		// 0.1, a strength of 12 and a 0.02 step, the z torque is -(-0.1)*12*0.02*2 = 0.048.
		plateacceX = initialOrientationX - Input.acceleration.x;
		plateacceY = initialOrientationY - Input.acceleration.y;
		rb.AddRelativeTorque (new Vector3 (0f, 0f, -plateacceX * torqueVelocity * Time.deltaTime*2f));
		rb.AddRelativeTorque (new Vector3 (-plateacceY * torqueVelocity * Time.deltaTime*2f, 0f, 0f));
	}
}
