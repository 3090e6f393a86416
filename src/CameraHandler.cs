/*
 * Keeps the camera a fixed z-distance behind a target while easing its pitch and height between
 * two poses: a lower, flatter one while Isboost is set and a higher, steeper one otherwise. Start
 * measures the distance from the scene layout, LateUpdate picks the pose each frame, and init
 * restores the start height and clears the boost state. A background transform BG is moved along
 * so it stays a set z-offset ahead of the camera.
 */
using UnityEngine;

public class CameraHandler : MonoBehaviour {
    public Transform target;
    Transform myTransform;
    public float distance, height;
    public bool Isboost = false;
    public Transform BG;

    float _mCamStartYPos;
    float yVelocity = 0.0F;

    float mBoostTime = 0;

    void Start () 
    {
        GetComponent<Camera> ().farClipPlane = 10;

        myTransform = transform;
        // distance comes from the scene placement at start; every later move sets z to target.z -
        // distance, so the gap never changes.
        distance = Mathf.Abs( target.position.z - myTransform.position.z);
        height = Mathf.Abs( target.position.y - myTransform.position.y);

        myTransform.position = new Vector3(myTransform.position.x,myTransform.position.y,
                                           target.position.z - distance);

        _mCamStartYPos = myTransform.position.y;
    }


    /// <summary>
    /// LateUpdate runs after the target's Update, so the camera follows the target's final position
    /// for the frame.
    /// </summary>
    void LateUpdate () 
    {
        if(Isboost == true)
            CameMove();
        else
            BackCameMove();          
    }

    public void init()
    {
        mBoostTime = 0;
        Isboost = false;
        myTransform.position = new Vector3(myTransform.position.x, _mCamStartYPos, target.position.z - distance);
        // init offsets the background by 380, while CameMove and BackCameMove use 373.
        BG.position = new Vector3(BG.position.x, BG.transform.position.y, myTransform.position.z + 380);
    }

    void CameMove()
    {
        // For the first 0.2 seconds of a boost only z is tracked; at 60 fps that is about 12
        // frames before the pose starts to change.
        if (mBoostTime < 0.2f)
            mBoostTime += Time.deltaTime;

        if(mBoostTime >= 0.2f)
        {
            // Eases pitch toward 15.2 degrees over about 0.4 s and lowers height toward 7.03 at 5
            // units per second; yVelocity is shared with BackCameMove so switching poses keeps the
            // angular speed continuous.
            float currentAngle = Mathf.SmoothDampAngle(myTransform.eulerAngles.x, 15.2f, ref yVelocity, 0.4f);
            myTransform.rotation = Quaternion.Euler(currentAngle, myTransform.eulerAngles.y, myTransform.eulerAngles.z);
            myTransform.position = new Vector3(myTransform.position.x, Mathf.MoveTowards(myTransform.position.y, 7.03f, 5 * Time.deltaTime), target.position.z - distance);     
        }

        else
        {
            myTransform.position = new Vector3(myTransform.position.x, myTransform.position.y, target.position.z - distance);
        }

        BG.position = new Vector3(BG.position.x, BG.transform.position.y, myTransform.position.z + 373);
    }

    void BackCameMove()
    {
        // Zeroing the timer makes every new boost wait the 0.2 s delay again.
        mBoostTime =  0;
        float currentAng = Mathf.SmoothDampAngle(myTransform.eulerAngles.x, 27.3f, ref yVelocity, 0.4f);
        myTransform.rotation = Quaternion.Euler(currentAng, myTransform.eulerAngles.y, myTransform.eulerAngles.z);
        // Climbs back to 10.2; from 7.03 at 5 units per second this takes about 0.63 s.
        myTransform.position = new Vector3(myTransform.position.x, Mathf.MoveTowards(myTransform.position.y, 10.2f, 5 * Time.deltaTime), target.position.z - distance);
        BG.position = new Vector3(BG.position.x, BG.transform.position.y, myTransform.position.z + 373);
    }
}
