/*
 * Tilts the plate by accelerometer. Each physics step applies relative torque proportional to how
 * far the device has tilted from its reading at start.
 */
using UnityEngine;

public class Controller2Accelerometer : MonoBehaviour {


	public float torqueVelocity;

	private Rigidbody rb;
	private GameObject plate1;

	private float initialOrientationX;
	private float initialOrientationY;

	private float plateacceX;
	private float plateacceY;


	// Use this for initialization
	void Start () {
		// A missing or non-positive "Tilt" setting falls back to 12.
		if (PlayerPrefs.GetFloat ("Tilt") > 0) {
			torqueVelocity = PlayerPrefs.GetFloat ("Tilt");
		} else {
			torqueVelocity = 12.0f; 
		}

		plate1 = GameObject.FindWithTag ("Plate");
		rb = plate1.GetComponent<Rigidbody> ();
		// Baseline captured once, so the starting device pose counts as level.
		initialOrientationX = Input.acceleration.x;
		initialOrientationY = Input.acceleration.y;
	}
	
	void FixedUpdate () {

		// Difference from baseline, for example 0.1 on x with strength 12 gives z torque 0.1 × 12
		// × step × 2.
		plateacceX = initialOrientationX - Input.acceleration.x;
		plateacceY = initialOrientationY - Input.acceleration.y;

		rb.AddRelativeTorque(new Vector3(0,0, plateacceX*torqueVelocity*Time.deltaTime*2));
		rb.AddRelativeTorque(new Vector3(-plateacceY*torqueVelocity*Time.deltaTime*2,0,0));

	}
}
