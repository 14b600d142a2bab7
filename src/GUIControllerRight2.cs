/*
 * Applies torque to the rigidbody of the object tagged Plate while any touch on this object's
 * GUITexture is in the Began, Moved or Stationary phase. Start must find the plate before
 * FixedUpdate runs. Each such touch adds torque about local axis (-1,0,-1), scaled by torque and
 * the fixed step, and Ended or Canceled touches add none.
 */
using UnityEngine;

/// <summary>
/// GUI moov Right 2
/// </summary>
public class GUIControllerRight2 : MonoBehaviour {

    // Public variables
    public float torque;

    // Private variable
    private Rigidbody rb;
    private GameObject plate1;

    // Use this for initialization
    void Start () {
        plate1 = GameObject.FindWithTag("Plate");
        rb = plate1.GetComponent<Rigidbody>();
    }

    void FixedUpdate () {
        if ( Input.touches.Length <= 0 ) { return; }

        // Each finger on the texture adds its own torque, so two touches double it.
        for ( int i = 0 ; i < Input.touchCount ; i++ ) {
            if ( GetComponent<GUITexture>().HitTest( Input.GetTouch( i ).position ) ) {
                if ( Input.GetTouch( i ).phase == TouchPhase.Began ) {
                    rb.AddRelativeTorque( new Vector3( -1 , 0 , -1 ) * torque * Time.fixedDeltaTime , ForceMode.Force );
                }
                if ( Input.GetTouch( i ).phase == TouchPhase.Moved ) {
                    rb.AddRelativeTorque( new Vector3( -1 , 0 , -1 ) * torque * Time.fixedDeltaTime , ForceMode.Force );
                }
                if ( Input.GetTouch( i ).phase == TouchPhase.Stationary ) {
                    rb.AddRelativeTorque( new Vector3( -1 , 0 , -1 ) * torque * Time.fixedDeltaTime , ForceMode.Force );
                }
            }
        }
    }
}
