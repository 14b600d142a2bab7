/*
 * Steers the plate from the gyroscope by summing rotation rates in Update and applying that
 * running sum as world torque in each physics step.
 */
using UnityEngine;

public class Controller3Gyroscope : MonoBehaviour {

	private Rigidbody rb;
	private GameObject plate1;

	public float minTilt = 1;     //in degrees
    public float sensitivity = 1; //should range between 1 and 5

    private Vector3 totalRotate = Vector3.zero;

	void Start () {
		Input.gyro.enabled = true;
		
		plate1 = GameObject.FindWithTag ("Plate");
		rb = plate1.GetComponent<Rigidbody> ();
	}

	void Update()
	{
		// Converts radians per second to degrees so minTilt compares in degrees per second.
		Vector3 rate = Input.gyro.rotationRateUnbiased * Mathf.Rad2Deg; 

		//deadzone both sides - The device is still
		if(Mathf.Abs(rate.x)<minTilt)
			rate.x = 0f;
		if(Mathf.Abs(rate.z)<minTilt)
			rate.z = 0f;

		// Rates below minTilt count as zero. The sum is never reset, so torque persists after the
		// device stops moving.
		totalRotate += new Vector3(-rate.x, 0, -rate.z) * Time.deltaTime;

	}

	void FixedUpdate(){

		rb.AddTorque(totalRotate * sensitivity);
	}
}
