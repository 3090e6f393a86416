/*
 * Jitters the camera rotation around the rotation captured in Start while _bShaking is set, and
 * runs a separate shake that fades out while _bGameOverCameraShaking is set. Other code toggles
 * the public flags; init clears both, refills the fading intensity and restores the stored
 * rotation.
 */
using UnityEngine;

public class CameraShakeManager : MonoBehaviour {

	void Start ()
    {
        _bShaking = false;
        _bGameOverCameraShaking = false;
        mStartCameraRotation = transform.rotation;
	}

    float ShakeIntensity = 0.01f, GameOverShakeIntensity = 0.02f, ShakeDecay = 0.001f;

    public bool _bShaking = false, _bGameOverCameraShaking;

    Quaternion mStartCameraRotation;

    void Update ()
    {
        if(_bGameOverCameraShaking)
        {
            if (GameOverShakeIntensity > 0)
            {
                transform.rotation = new Quaternion(mStartCameraRotation.x + Random.Range(-GameOverShakeIntensity, GameOverShakeIntensity) * 0.2f,
                                                    mStartCameraRotation.y + Random.Range(-ShakeIntensity, ShakeIntensity) * 0.1f,
                                                    mStartCameraRotation.z + Random.Range(-GameOverShakeIntensity, GameOverShakeIntensity) * 0.2f,
                                                    mStartCameraRotation.w + Random.Range(-GameOverShakeIntensity, GameOverShakeIntensity) * 0.2f);
                // Drops by 0.001 per frame, so from 0.02 the game-over shake stops after 20 frames
                // and the last random rotation stays until init.
                GameOverShakeIntensity -= ShakeDecay;
            }
        }

        // If both flags are set, this shake runs second and overwrites the game-over rotation for
        // the frame.
        if(_bShaking )
        {
            // Offsets go straight onto quaternion components; with intensity 0.01 each component
            // moves by at most 0.002.
            transform.rotation = new Quaternion(mStartCameraRotation.x + Random.Range(-ShakeIntensity, ShakeIntensity) * 0.2f,
                mStartCameraRotation.y + Random.Range(-ShakeIntensity, ShakeIntensity) * 0.2f, 
                mStartCameraRotation.z + Random.Range(-ShakeIntensity, ShakeIntensity) * 0.2f, 
                mStartCameraRotation.w + Random.Range(-ShakeIntensity, ShakeIntensity) * 0.2f);
        }
    }

    public void init()
    {
        _bShaking = false;
        _bGameOverCameraShaking = false;
        GameOverShakeIntensity = 0.02f;
        transform.rotation = mStartCameraRotation;
    }
}
