using UnityEngine;

public class ObstacleDetectionMedium2 : MonoBehaviour
{
    Rigidbody rb;
    GameObject plate1;
    float torque = 22f;
    float torque2 = 12f;

    /// <summary>
    /// Needs a tagged Plate with a Rigidbody in the scene, or the trigger handlers below throw.
    /// </summary>
    void Start()
    {
        //Find our plate and store it to our plate variable
        plate1 = GameObject.FindWithTag("Plate");
        //Get rigidbody of our plate
        rb = plate1.GetComponent<Rigidbody>();
    }

    void OnTriggerEnter(Collider col)
    {
        if (col.CompareTag("Player"))
        {
            // One push per entry, in the plate's local axes; 22 * 0.02 at the default step gives
            // 0.44.
            rb.AddRelativeTorque(Vector3.forward * torque * Time.fixedDeltaTime, ForceMode.Force);
        }
    }

    void OnTriggerExit(Collider col)
    {
        //Add left torque
        if (col.CompareTag("Player"))
        {
            // Exit tilts about a different local axis than entry, with the weaker torque2.
            rb.AddRelativeTorque(Vector3.left * torque2 * Time.fixedDeltaTime, ForceMode.Force);
        }
    }
}
