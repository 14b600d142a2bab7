/*
 * Moves a CharacterController toward a target on each physics step, and speeds it up at distance
 * thresholds along z that keep growing. In the endlessmap1 scene it also reports distance
 * achievements and writes the z position to the MainManager singleton. FixedUpdate moves the
 * controller and calls IncrVelocity, which adds secondVelocity to velocity through
 * SetMainVelocity. Update only reads this object's z. The achievement flags form a chain where one
 * stage waits at a time and each passed distance arms the next one.
 */
using UnityEngine;
using UnityEngine.SocialPlatforms;
using UnityEngine.SceneManagement;

public class Mywalking : MonoBehaviour
{
    private Vector3 movement;
    private Vector3 dir;
    public Transform targetPos;
    public Transform transform2;
    /// <summary>
    /// Speed in units per second, scaled by Time.fixedDeltaTime each step, so at a 0.02 s step the
    /// start value moves 0.005 units per step.
    /// </summary>
    float velocity = 0.25f;
    /// <summary>
    /// The z distance that triggers the next speed-up. It is multiplied by 1.5 each time, so
    /// speed-ups fall at 5.6, 8.4, 12.6, 18.9 and so on.
    /// </summary>
    private float IncreaseAfterM = 5.6f;
    /// <summary>
    /// Grows by 0.1 per speed-up and is added to velocity each time, so the increments themselves
    /// get larger.
    /// </summary>
    private float secondVelocity;
    public CharacterController controller;
    /// <summary>
    /// This object's own transform, cached in Start; every distance check reads its z.
    /// </summary>
    Transform playerZtransform;
    /// <summary>
    /// True only when the active scene is endlessmap1; it gates the achievements and the record
    /// write in Update.
    /// </summary>
    private bool enls1Checking;

    /// <summary>
    /// Stage flags for the distance achievements; achiev1 is the first one waiting, and each stage
    /// that is reached arms the next.
    /// </summary>
    private bool achiev1;
    private bool achiev10;
    private bool achiev20;
    private bool achiev50;
    private bool achiev75;
    private bool achiev100;
    private bool achiev150;
    private bool achiev200;
    private bool achiev250;
    private bool achiev300;
    private bool achiev350;
    private bool achiev400;
    private bool achiev450;
    private bool achiev500;

    void Start()
    {
        playerZtransform = GetComponent<Transform>();

        // Any other scene name leaves enls1Checking false, so Update then only writes MeterNumber.
        switch (SceneManager.GetActiveScene().name)
        {
            case "endlessmap1":
                enls1Checking = true;
                break;
        }

        //achievements counter meters 
        achiev1 = true;
        achiev10 = false;
        achiev20 = false;
        achiev50 = false;
        achiev75 = false;
        achiev100 = false;
        achiev150 = false;
        achiev200 = false;
        achiev250 = false;
        achiev300 = false;
        achiev350 = false;
        achiev400 = false;
        achiev450 = false;
        achiev500 = false;


    }

    void FixedUpdate()
    {
        // The direction runs from transform2 to targetPos, not from this object's own position.
        dir = targetPos.position - transform2.position;
        movement = dir.normalized * velocity * Time.fixedDeltaTime; 

        // Movement and speed-ups happen only while grounded; when it is not grounded, this
        // component does not call Move at all.
        if (controller.isGrounded)
        {
            // If the remaining distance is shorter than one step, move exactly onto the target so
            // the step never overshoots.
            if (movement.magnitude > dir.magnitude)
            {
                movement = dir;
            }
            controller.Move(movement);

            // Checked on every step, so if z is already past several thresholds, speed rises once
            // per step until the threshold passes z.
            if (playerZtransform.position.z >= IncreaseAfterM)
            {          
                IncrVelocity();
            }
        }

    }
    void Update()
    {
        //achievements counter meters 
        if (enls1Checking)
        {
            // Each block reports its distance at 100 percent and arms the next stage, whose block
            // then clears this flag in the same frame, so each distance is reported once. If z
            // passes several thresholds in one frame, the blocks cascade and report them all in
            // that frame.
            if (achiev1)
            {
                if (playerZtransform.position.z >= 1)
                {
                    Social.ReportProgress("ACHIEVEMENT_ID_METERS_1", 100.0, (bool success) =>
                    {
                        // success is not read; the stage advances whether or not the report
                        // succeeds.
                        return;
                    });
                    achiev10 = true;
                }
            } 
            if (achiev10)
            {
                achiev1 = false;
                if (playerZtransform.position.z >= 10)
                {
                    Social.ReportProgress("ACHIEVEMENT_ID_METERS_10", 100.0, (bool success2) =>
                    {
                        return;
                    });
                    achiev20 = true;
                }
            }
            if (achiev20)
            {
                achiev10 = false;
                if (playerZtransform.position.z >= 20)
                {
                    Social.ReportProgress("ACHIEVEMENT_ID_METERS_20", 100.0, (bool success1) =>
                    {
                        return;
                    });
                    achiev50 = true;
                }
            }
            if (achiev50)
            {
                achiev20 = false;
                if (playerZtransform.position.z >= 50)
                {
                    Social.ReportProgress("ACHIEVEMENT_ID_METERS_50", 100.0, (bool success1) =>
                    {
                        return;
                    });
                    achiev75 = true;
                }
            }
            if (achiev75)
            {
                achiev50 = false;
                if (playerZtransform.position.z >= 75)
                {
                    Social.ReportProgress("ACHIEVEMENT_ID_METERS_75", 100.0, (bool success2) =>
                    {
                        return;
                    });
                    achiev100 = true;
                }
            }
            if (achiev100)
            {
                achiev75 = false;
                if (playerZtransform.position.z >= 100)
                {
                    Social.ReportProgress("ACHIEVEMENT_ID_METERS_100", 100.0, (bool success) =>
                    {
                        return;
                    });
                    achiev150 = true;
                }
            }
            if (achiev150)
            {
                achiev100 = false;
                if (playerZtransform.position.z >= 150)
                {
                    Social.ReportProgress("ACHIEVEMENT_ID_METERS_150", 100.0, (bool success1) =>
                    {
                        return;
                    });
                    achiev200 = true;
                }
            }
            if (achiev200)
            {
                achiev150 = false;
                if (playerZtransform.position.z >= 200)
                {
                    Social.ReportProgress("ACHIEVEMENT_ID_METERS_200", 100.0, (bool success) =>
                    {
                        return;
                    });
                    achiev250 = true;
                }
            }
            if (achiev250)
            {
                achiev200 = false;
                if (playerZtransform.position.z >= 250)
                {
                    Social.ReportProgress("ACHIEVEMENT_ID_METERS_250", 100.0, (bool success2) =>
                    {
                        return;
                    });
                    achiev300 = true;
                }
            }
            if (achiev300)
            {
                achiev250 = false;
                if (playerZtransform.position.z >= 300)
                {
                    Social.ReportProgress("ACHIEVEMENT_ID_METERS_300", 100.0, (bool success) =>
                    {
                        return;
                    });
                    achiev350 = true;
                }
            }
            if (achiev350)
            {
                achiev300 = false;
                if (playerZtransform.position.z >= 350)
                {
                    Social.ReportProgress("ACHIEVEMENT_ID_METERS_350", 100.0, (bool success2) =>
                    {
                        return;
                    });
                    achiev400 = true;
                }
            }
            if (achiev400)
            {
                achiev350 = false;
                if (playerZtransform.position.z >= 400)
                {
                    Social.ReportProgress("ACHIEVEMENT_ID_METERS_400", 100.0, (bool success1) =>
                    {
                        return;
                    });
                    achiev450 = true;
                }
            }
            if (achiev450)
            {
                achiev400 = false;
                if (playerZtransform.position.z >= 450)
                {
                    Social.ReportProgress("ACHIEVEMENT_ID_METERS_450", 100.0, (bool success) =>
                    {
                        return;
                    });
                    achiev500 = true;
                }
            }
            if (achiev500)
            {
                achiev450 = false;
                if (playerZtransform.position.z >= 500)
                {
                    Social.ReportProgress("ACHIEVEMENT_ID_METERS_500", 100.0, (bool success2) =>
                    {
                        return;
                    });
                    // At the last stage, clearing its own flag leaves every flag false, so no
                    // further reports happen in this scene.
                    achiev500 = false;
                }
            }
        }
        //achievements counter meters 

        //Record meters for endless 1 mode  
        if (enls1Checking)
        {
            // Overwritten every frame with the current z; it is not compared with any earlier
            // value here.
            Singleton<MainManager>.Instance.MaxMetersEndls1 = playerZtransform.position.z;
        }
 

        // display meters on canvas
        Singleton<MainManager>.Instance.MeterNumber = playerZtransform.position.z;
    }


    /// <summary>
    /// Example from the start values: the threshold goes from 5.6 to 8.4, secondVelocity from 0 to
    /// 0.1 and velocity from 0.25 to 0.35; the next call gives 12.6, 0.2 and 0.55.
    /// </summary>
    void IncrVelocity()
    {
        IncreaseAfterM *= 1.5f;
        secondVelocity += 0.1f;
        SetMainVelocity();
    } 
    void SetMainVelocity()
    {
        velocity += secondVelocity;
    }

}
