/*
 * Turns a car model and a camera pivot by one-finger drag, with spin that coasts and slows after
 * release. It also eases both to a target view while Variables.Animate is set. Update either runs
 * that easing, reading its targets from Variables.carRot, camRot and camFov and clearing Animate
 * on arrival, or hands the frame to ProcessInput. SetCameraPosition fills those Variables and
 * starts an easing.
 */
using UnityEngine;

public class ExteriorRotation : MonoBehaviour {


    /// <summary>
    /// Horizontal drag turns the car's yaw; vertical drag turns the camera pivot's pitch.
    /// </summary>
    const float HORIZONTAL_SPEED = 1.5f;
    const float VERTICAL_SPEED = 1.0f;
    /// <summary>
    /// Pitch is kept between 0 and 80 degrees.
    /// </summary>
    const float MAX_ANGLE_IN_DEGREES_POSITIVE_Y = 80.0f;
    const float MAX_ANGLE_IN_DEGREES_NEGATIVE_Y = 0.0f;
	const float MIN_FOV = 20.0f;
	const float MAX_FOV = 50.0f;
	const float DELTA_FOV = 3.0f;
	/// <summary>
	/// After release, spin speed is capped at 20 degrees per frame and loses 1 per frame until it
	/// is within 1, then stops.
	/// </summary>
	const float MAX_VEL_ROTATION = 20.0f;
	const float DELTA_VEL_ROTATION = 1.0f;
	const float VEL_ROTATION_THRESHHOLD = 1.0f;


	/// <summary>
	/// Each easing frame moves 5% of the remaining gap.
	/// </summary>
	const float DELTA_CHANGE = 0.05f;
    Vector2 vMousePos;

    public GameObject pTargetObject;
    public GameObject pCameraObject;
	public Camera pCamera;
    bool bInitialized;

    bool bScreenTouched;

    float touchDelta;
    float speedTouch0;
    float speedTouch1;   

    float fVelOfRotation;

    float xRot;
    float yRot;
	float h;
	float v;

	bool bAnimateCam;
	Vector3 vDestCarRot;
	Vector3 vDestCamRot;
	float fDestCamFov;

    float minPinchSpeed = 5.0F;
    float varianceInDistances = 5.0F;
    int speed = 4;

    Vector2 currPinchDist = new Vector2(0, 0);
    Vector2 prevPinchDist = new Vector2(0, 0);

	// Use this for initialization
	void Start ()
    {
	    // Without both objects Update does nothing.
	    if( pTargetObject != null && pCameraObject != null )
        {
            bInitialized = true;
        }

        bScreenTouched = false;
        fVelOfRotation = 0.0f;
		pCamera.fieldOfView = 45;
	}

    void OnEnable()
    {
        // Dropping the touch flag on enable keeps a drag from carrying over when the object is
        // re-enabled.
        bScreenTouched = false;

    }
    void ProcessInput()
    {
		 if (Input.touchCount > 0)
       {

			if (Input.touchCount == 1)
			{
            	if (Input.GetTouch(0).phase == TouchPhase.Began)
				{
                	bScreenTouched = true;
				}
            	else if (Input.GetTouch(0).phase == TouchPhase.Ended || Input.GetTouch(0).phase == TouchPhase.Canceled)
				{
                	bScreenTouched = false;
				}
			}
			else
			{
				bScreenTouched = false;
			}
        }

        // bScreenTouched stays true after Began and is only cleared by Ended, Canceled, a second
        // finger or Animate.
        if (bScreenTouched)
        {

				// Touch deltas are pixels moved this frame, scaled into degrees by the speed
				// constants; for example, a 10-pixel move right gives h = 15.
				h = HORIZONTAL_SPEED * Input.GetTouch(0).deltaPosition.x;
                v = -VERTICAL_SPEED * Input.GetTouch(0).deltaPosition.y;
				
                xRot = pCameraObject.transform.rotation.eulerAngles.x + v;
                yRot = pTargetObject.transform.rotation.eulerAngles.y - h;

                // eulerAngles come back in 0 to 360, so subtracting 360 above 180 gives a signed
                // angle the clamp can use; for example, a pitch of 350 becomes -10 and is clamped
                // to 0.
                if(xRot > 180.0f)
                {
                    xRot -= 360.0f;
                }
                
                if( yRot > 180.0f )
                {
                    yRot -= 360.0f;
                }                

                if( xRot < MAX_ANGLE_IN_DEGREES_NEGATIVE_Y )
                {
                    xRot = MAX_ANGLE_IN_DEGREES_NEGATIVE_Y;
                }
                else if( xRot > MAX_ANGLE_IN_DEGREES_POSITIVE_Y )
                {
                    xRot = MAX_ANGLE_IN_DEGREES_POSITIVE_Y;
                }
                
                // The last drag step becomes the coasting speed, so a faster final flick spins
                // longer.
                fVelOfRotation = h;
                if( fVelOfRotation > MAX_VEL_ROTATION )
                {
                    fVelOfRotation = MAX_VEL_ROTATION;
                }
                else if (fVelOfRotation < -MAX_VEL_ROTATION)
                {
                    fVelOfRotation = -MAX_VEL_ROTATION;
                }
                
                pTargetObject.transform.rotation = Quaternion.Euler(pTargetObject.transform.rotation.x, yRot, pTargetObject.transform.rotation.z);
                pCameraObject.transform.rotation = Quaternion.Euler(xRot, pCameraObject.transform.rotation.y, pCameraObject.transform.rotation.z);                        
        }
        else
        {
            // Each frame without a drag first decays the speed, then turns the car by it; for
            // example, a speed of 15 turns the car by 14, 13 and so on down to 1 degree, then
            // stops.
            ApplyDamp();
            yRot = pTargetObject.transform.rotation.eulerAngles.y - fVelOfRotation;            
            pTargetObject.transform.rotation = Quaternion.Euler(pTargetObject.transform.rotation.x, yRot, pTargetObject.transform.rotation.z);
        }
    }

    // Update is called once per frame
    void Update ()
    {
        
        if(Input.GetKeyDown(KeyCode.Escape))
        {
        }

        if(!bInitialized)
        {
            return;
        }
		// While Animate is set, touch input is ignored and the targets are re-read from Variables
		// each frame, so a new SetCameraPosition call redirects an easing in progress.
		if(Variables.Animate)
		{
			vDestCamRot = Variables.camRot;
			vDestCarRot = Variables.carRot;
			fDestCamFov = Variables.camFov;

			pTargetObject.transform.rotation = Quaternion.Euler(new Vector3(Mathf.LerpAngle(pTargetObject.transform.rotation.eulerAngles.x,vDestCarRot.x,DELTA_CHANGE),Mathf.LerpAngle(pTargetObject.transform.rotation.eulerAngles.y,vDestCarRot.y,DELTA_CHANGE),Mathf.LerpAngle(pTargetObject.transform.rotation.eulerAngles.z,vDestCarRot.z,DELTA_CHANGE))) ;
			pCameraObject.transform.rotation = Quaternion.Euler(new Vector3(Mathf.LerpAngle(pCameraObject.transform.rotation.eulerAngles.x,vDestCamRot.x,DELTA_CHANGE),Mathf.LerpAngle(pCameraObject.transform.rotation.eulerAngles.y,vDestCamRot.y,DELTA_CHANGE),Mathf.LerpAngle(pCameraObject.transform.rotation.eulerAngles.z,vDestCamRot.z,DELTA_CHANGE))) ;
			// With the 5% step, going from 45 to 20 degrees of field of view gives 43.75 on the
			// first frame.
			pCamera.fieldOfView = Mathf.LerpAngle(pCamera.fieldOfView,fDestCamFov,DELTA_CHANGE);
			// The easing ends only when both rotations are within 0.1 degree and the field of view
			// is within 0.1 of its target.
			if(Quaternion.Angle(pCameraObject.transform.rotation, Quaternion.Euler(vDestCamRot)) < 0.1f && Quaternion.Angle(pTargetObject.transform.rotation, Quaternion.Euler(vDestCarRot)) < 0.1f && Mathf.Abs(pCamera.fieldOfView-fDestCamFov) < 0.1f) {
				Variables.Animate = false;
			}
			
			// Clearing the flag means a finger held down during the easing does not resume
			// dragging when it ends.
			bScreenTouched = false;
		}
		else {
		ProcessInput();
		}
    }

    void ApplyDamp()
    {
        // Speeds at or below the threshold snap to zero, which ends the coast instead of letting
        // it creep.
        if( Mathf.Abs(fVelOfRotation) > VEL_ROTATION_THRESHHOLD )
        {
            if(fVelOfRotation > 0.0f)
            {
                fVelOfRotation -= DELTA_VEL_ROTATION;
            }
            else if(fVelOfRotation < 0.0f)
            {
                fVelOfRotation += DELTA_VEL_ROTATION;
            }            
        }
        else
        {
            fVelOfRotation = 0.0f;
        }
    }

    /// <summary>
    /// Hands a target view on through Variables, as SetCamera does, so Update eases to it.
    /// </summary>
    public void SetCameraPosition(Vector3 carRot, Vector3 camRot, float camFov)
    {
        Variables.carRot = carRot;
        Variables.camRot = camRot;
        Variables.camFov = camFov;
        Variables.Animate = true;
    }

}
