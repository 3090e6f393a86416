/*
 * Drives the endless track and obstacle spawning from the camera's z position each frame. Two
 * track pieces leapfrog: once the camera passes a piece and its reference marker, that piece moves
 * to the other reference's z and TrackLevelHandler is told which one looped. After the game
 * starts, and only while the tutorial check equals 1, the first two obstacle sets are spawned,
 * then each set the camera passes makes ObstacleCreation add one more at the end of the chain.
 * Start records the starting layout that init restores.
 */
using UnityEngine;

public class SurfaceMovement : MonoBehaviour {


    public Transform mainCamera;

    public Transform firstTrack;
    public Transform secondTrack;
    public Transform[] Tracks;

    /// <summary>
    /// Filled from Tracks in Start, so it must be at least as long as Tracks.
    /// </summary>
    public Vector3[] TracksPos;
    

    Transform mGameStartFirstTrack;
    Transform mGameStartSecondTrack;

    public Transform Track1Reference;
    Transform mGameStartFirstTrackReference;

    public Transform Track2Referece;
    Transform mGameStartSecondTrackReference;

   
    public TrackLevelHandler handleTracks;

    public static SurfaceMovement instance;

    //variables needed for obstacle creation
    public ObstacleCreation createObstacles;
    public GameObject ObsticleSet1;
    public GameObject ObsticleSet2;
    public Transform ObsticleSet1Reference;
    public Transform ObsticleSet2Reference;

    public bool Once;

    TutorialManager _tutorialinstance;
    GamePlayHandler _gamehandlerinstance;

    void Start () {
        instance = this;
        //Get the position from different tracks and pass it to TracksPos
        for (int i = 0; i < Tracks.Length; i++)
        {
            TracksPos[i] = Tracks[i].position;
        }
        // Saved so init can put the same transforms back for a new run.
        mGameStartFirstTrack = firstTrack;
        mGameStartSecondTrack = secondTrack;
        mGameStartFirstTrackReference = Track1Reference;
        mGameStartSecondTrackReference = Track2Referece;

        _tutorialinstance = TutorialManager.instance;
        _gamehandlerinstance = GamePlayHandler.instance;
	}
	
	void Update () {
        if(_tutorialinstance.CheckTutorial == 1)
        {
            // Once limits FirstTimeGeneration to one call per run; init clears it.
            if (_gamehandlerinstance._IsgameStart && !Once)
            {
                FirstTimeGeneration();
                Once = true;
            }
            if (_gamehandlerinstance._IsgameStart)
            {
                //Variable ObsticleSet1Reference is used to generate obstacles on the Track and then ObsticleSet2 Reference is called and the Obstacles arre generates respectively
                if (ObsticleSet1Reference != null && mainCamera.position.z > ObsticleSet1Reference.position.z)
                {
                    // ObsticleSet2Reference marks the newest set; it becomes the one to watch, and
                    // CreateObstacles spawns there and overwrites ObsticleSet2Reference with the
                    // new set's marker, so sets chain end to end.
                    ObsticleSet1Reference = ObsticleSet2Reference;
                    createObstacles.CreateObstacles(ObsticleSet1Reference.position);
                }
               
           }
        }
        
        if (firstTrack.position.z < mainCamera.position.z)
        {
            if (Track1Reference.position.z < mainCamera.position.z)
            {
                handleTracks.updateLooping(0);
                // If Track2Referece is at z 600, the first track moves to z 600 while keeping its
                // x and y.
                float zPos = Track2Referece.position.z;
                firstTrack.position = new Vector3(firstTrack.position.x, firstTrack.position.y, zPos);
            }
        }

        if(secondTrack.position.z < mainCamera.position.z)
        {
            if (Track2Referece.position.z < mainCamera.position.z)
            {
                handleTracks.updateLooping(1);
                float zPos = Track1Reference.position.z;
                secondTrack.position = new Vector3(secondTrack.position.x, secondTrack.position.y, zPos);
            }
        }
       
    }

    //Initialising the position of the tracks with its original position.
    public void init() {
        for (int i = 0; i < Tracks.Length; i++)
        {
            Tracks[i].position = TracksPos[i];
        }
        firstTrack = mGameStartFirstTrack;
        secondTrack = mGameStartSecondTrack;
        Track1Reference = mGameStartFirstTrackReference;
        Track2Referece = mGameStartSecondTrackReference;
        Once = false;
    }

    //First time genration of obstacles generated on the track and the reference of the tracks will be set here with the reference transform to play the game.
    public void FirstTimeGeneration()
    {
        // Set 1 goes 450 units ahead of the camera, at z 450 when the camera is at 0, and set 2
        // starts at set 1's RefAI z with x and y at 0.
        GameObject obsticleReference = (GameObject)Instantiate(ObsticleSet1, new Vector3(0, 0, mainCamera.position.z + 450f), ObsticleSet1.transform.rotation);
        ObsticleSet1Reference = obsticleReference.transform.FindChild("RefAI");

        GameObject obsticleReference1 = (GameObject)Instantiate(ObsticleSet2, new Vector3(0, 0, ObsticleSet1Reference.position.z), ObsticleSet2.transform.rotation);
        ObsticleSet2Reference = obsticleReference1.transform.FindChild("RefAI");
    }

    
}
