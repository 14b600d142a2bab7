using UnityEngine;

public class Cntrl2AccelEffectAngles : MonoBehaviour {

	public float torqueVelocity;

	private Rigidbody rb;
	private GameObject plate1;
	private float initialOrientationX;
	private float initialOrientationY;
    private float plateacceX;
	private float plateacceY;

	// Use this for initialization
	void Start () {

		// A stored Tilt of zero or below falls back to the default of 12.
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

		// Like Controller2Accelerometer with both torque axes reversed, as the swapped diagonal
		// buttons do in touch mode.
		plateacceX = initialOrientationX - Input.acceleration.x;
		plateacceY = initialOrientationY - Input.acceleration.y;
		rb.AddRelativeTorque (new Vector3 (0f, 0f, -plateacceX * torqueVelocity * Time.deltaTime*2f));
		rb.AddRelativeTorque (new Vector3 (plateacceY * torqueVelocity * Time.deltaTime*2f, 0f, 0f));
	}
}
