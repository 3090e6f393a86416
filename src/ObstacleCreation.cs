/*
 * Spawns obstacle-set prefabs along the track in a shuffled order and moves through difficulty
 * tiers as time passes. init selects the first tier from obstacleInfo and shuffles its prefab
 * indices into a. Each CreateObstacles call, made from SurfaceMovement, spawns the prefab at a[k],
 * hands the new set's RefAI marker back to SurfaceMovement and advances k. When a tier's
 * levelDuration has elapsed, changeDifficulty switches tier and reshuffles. While
 * GamePlayHandler's _bIsPoliceActive flag is set, police cars are spawned too; init sets the flag
 * at random and a two-second coroutine clears it.
 */
using UnityEngine;
using System.Collections;

public class ObstacleCreation : MonoBehaviour {

    public enum mode { EASY, EASY1, MEDIUM, MEDIUM1,HARD }
    //Refernece for different types of difficulty settings
    public ObstacleInfo[] obstacleInfo;
    //Some of the specific start points for the given track.
    public Transform[] twoInitPoints;
    //Reference for the obstacle index and start points.
    ObstacleInfo currentSets;    float levelStartTime;
    public int difficultyIndex;

    public static ObstacleCreation instance;

    public GameObject loadedpattern;
    public GameObject loadedpattern1;
    /// <summary>
    /// Shuffled order of prefab indices for the current tier, with k as the position in it; it must
    /// be at least as long as the tier's obstaclePrefab array.
    /// </summary>
    public int[] a;
    int k,m;
    //Variables needed for cop generation and controlling its movements.
    public mode currentMode;

    public GameObject PoliceCar;
    bool _bOnceCopGenerate;
    bool _bIsgenerated;
    public float _fAiGenerationDistenc =300f;
    int j = 1;

    public static ObstacleCreation Instance; //(Access Modifier)

    //Reference for player
    public GameObject player; //(Access Modifier)(Type of the variable)(Name of the class instanse)
    GamePlayHandler _gameplayhandlerinstance;


    /// <summary>
    /// _gameplayhandlerinstance has to be assigned before init, because CheckCopgenerattion writes
    /// its police flag.
    /// </summary>
    void Start () { //Starting point of Class ObstacleCreation


        _gameplayhandlerinstance = GamePlayHandler.instance; //Initiallising the GameplayInstance with the real class instance.
        

        Instance = this;
        init();
	}
    public void CreateObstacles(Vector3 creationPoint)
    {
        if (Time.time - levelStartTime >= currentSets.levelDuration)
        {
            changeDifficulty();
        }
        
        if(_gameplayhandlerinstance._bIsPoliceActive == false  )
        {
            GameObject newObstacle =  (GameObject)Instantiate(currentSets.obstaclePrefab[a[k]], creationPoint, currentSets.obstaclePrefab[a[k]].transform.rotation);
            // SurfaceMovement places the following set at this RefAI child once the camera passes
            // the current set.
            SurfaceMovement.instance.ObsticleSet2Reference = newObstacle.transform.FindChild("RefAI");

        }
        else
        {
            GameObject newObstacle =  (GameObject)Instantiate(currentSets.obstaclePrefab[a[k]], creationPoint, currentSets.obstaclePrefab[a[k]].transform.rotation);
            SurfaceMovement.instance.ObsticleSet2Reference = newObstacle.transform.FindChild("RefAI");
            // While the flag stays set, every call also places a PoliceCar 30 units behind the
            // spawn point on z and starts another two-second timer.
            Instantiate(PoliceCar, new Vector3(creationPoint.x,creationPoint.y,creationPoint.z - 30f), PoliceCar.transform.rotation);
            StartCoroutine(wait());
        }
       
        k++;
        // Once every prefab of the tier has been used, the order is reshuffled.
        if (k >= currentSets.obstaclePrefab.Length)
        {
            k = 0;
            GenerateUniqueRandomNumber();

        }

    }
    public void changeDifficulty()
    {
        // Outside HARD the tier index advances and the timer restarts. With five tiers, indices 1,
        // 2 and 3 move EASY to EASY1, MEDIUM and MEDIUM1, and at index 4 the else branch sets
        // HARD; in HARD the tier stays the same and only the order is reshuffled and the timer
        // restarted.
        if (currentMode != mode.HARD)
        {
            difficultyIndex++;
            currentSets = obstacleInfo[difficultyIndex];
            levelStartTime = Time.time;
        }
        if (difficultyIndex < obstacleInfo.Length - 1 && currentMode != mode.HARD)
        {
            if (currentMode == mode.EASY)
            {
                k = 0;
                GenerateUniqueRandomNumber();
                currentMode = mode.EASY1;

            }
            else if (currentMode == mode.EASY1)
            {
                
                // Leaving EASY1 removes a police car still in the scene.
                DestroyCop();
                k = 0;
                GenerateUniqueRandomNumber();
                currentMode = mode.MEDIUM;
                
            }
            else if (currentMode == mode.MEDIUM)
            {
                k = 0;
                GenerateUniqueRandomNumber();
                currentMode = mode.MEDIUM1;
                
            }
            else if (currentMode == mode.MEDIUM1)
            {
                k = 0;
                GenerateUniqueRandomNumber();
                currentMode = mode.HARD;

            }
        }
        else
        {
            k = 0;
            GenerateUniqueRandomNumber();
            levelStartTime = Time.time;
            currentMode = mode.HARD;
        }
        
    }

    public void init() {
        CheckCopgenerattion();
        j = 1;
        k = 0;
        m = 0;
        _bOnceCopGenerate = false;

        currentSets = obstacleInfo[0];
        GenerateUniqueRandomNumber();
        levelStartTime = Time.time;
        difficultyIndex = 0;
        currentMode = mode.EASY;
        
    }
    /// <summary>
    /// Builds a random permutation of 0 to length-1 in a by rejection: slots are cleared to -1,
    /// then any draw already present is discarded. For length 3, draws 2, 2, 0, 1 give 2, 0, 1. The
    /// local j hides the field j.
    /// </summary>
    void GenerateUniqueRandomNumber()
    {
       int match;
       int i,j,randomNumber;
       int length = currentSets.obstaclePrefab.Length;
        for (i = 0; i < length; i++)
        {
            a[i] = -1;
        }

        i = 0;
        while (i < length)
        {
            randomNumber = Random.Range(0, length);
            match = 0;
            for (j = 0; j < length; j++)
            {
                if (randomNumber == a[j])
                {
                    match = 1;
                    break;
                }
            }
            if (match == 0)
            {
                a[i] = randomNumber;
                i++;
            }
        }
    }
    void CheckCopgenerattion()
    {
        
        // Integer Random.Range excludes the upper bound, so 0 to 3 out of 0 to 9 gives a 4-in-10
        // chance of police.
        int randompersantage = Random.Range(0, 10);
        if (randompersantage <= 3)
        {
            _bIsgenerated = true;
        }
        else
        {
            _bIsgenerated = false;
        }

        if (_bIsgenerated)
        {
            _gameplayhandlerinstance._bIsPoliceActive = true;
        }
        else
        {
            _gameplayhandlerinstance._bIsPoliceActive = false;
        }
    }

    IEnumerator wait()
    {
        yield return new WaitForSeconds(2);
        _gameplayhandlerinstance._bIsPoliceActive = false;

    }
    void DestroyCop()
    {
        // Unity names instantiated copies with a (Clone) suffix; Find returns one match, so only
        // one police car is removed per call.
        GameObject PoliceCop = GameObject.Find("PoliceCar(Clone)");
        if (PoliceCop != null)
        {
            Destroy(PoliceCop);
        }
       
    }
}
