using UnityEngine;

public class ObstacleDetectionUltra1: MonoBehaviour
{
    Rigidbody rb;
    GameObject plate1;
    float torque = 22f;
    float torque2 = 22f;

    void Start()
    {
        //Find our plate and store it to our plate variable
        plate1 = GameObject.FindWithTag("Plate");
        //Get rigidbody of our plate
        rb = plate1.GetComponent<Rigidbody>();
    }

    void OnTriggerEnter(Collider col)
    {
        //Add left torque
        if (col.CompareTag("Player"))
        {
            rb.AddRelativeTorque(Vector3.left * torque * Time.fixedDeltaTime, ForceMode.Force);
        }
    }

    void OnTriggerExit(Collider col)
    {
        //Add right torque
        if (col.CompareTag("Player"))
        {
            rb.AddRelativeTorque(Vector3.right * torque2 * Time.fixedDeltaTime, ForceMode.Force);
        }
    }
}
