/*
 * Adds torque to the Plate-tagged rigidbody when the Player crosses this trigger: 12 about local
 * right on entry and 22 about local forward on exit.
 */
using UnityEngine;

public class ObstacleDetectionMedium1 : MonoBehaviour
{
    private Rigidbody rb;
    private GameObject plate1;
    float torque = 12f;
    float torque2 = 22f;

    // Use this for initialization
    void Start()
    {
        // A Plate-tagged object must exist at start; if none does, FindWithTag returns null and
        // the next line throws.
        plate1 = GameObject.FindWithTag("Plate");
        rb = plate1.GetComponent<Rigidbody>();
    }

    void OnTriggerEnter(Collider col)
    {
        if (col.CompareTag("Player"))
        {
            // Scaled by the fixed step, so at 0.02 s this applies 0.24.
            rb.AddRelativeTorque(Vector3.right * torque * Time.fixedDeltaTime, ForceMode.Force);
        }
    }
    void OnTriggerExit(Collider col)
    {
        if (col.CompareTag("Player"))
        {
            rb.AddRelativeTorque(Vector3.forward * torque2 * Time.fixedDeltaTime, ForceMode.Force);
        }
    }
}
