/*
 * Destroys its own GameObject once it falls behind the camera in z, or whenever DeleteObject is
 * called.
 */
using UnityEngine;

public class ObstacleStatus : MonoBehaviour {

    Transform mainCamera;
    Transform myTransform;

    public static ObstacleStatus insatnce;

	// Use this for initialization
	void Start () {
        // If no object named "Main Camera" exists, Find returns null and reading transform throws
        // here.
        mainCamera = GameObject.Find("Main Camera").transform;
        myTransform = transform;
	}
	
	// Update is called once per frame
	void Update () {

        if (myTransform.position.z < mainCamera.position.z)
        {
            Destroy(gameObject);
        }
	}

    public void DeleteObject()
    {
        Destroy(gameObject);
    }
}
