using UnityEngine;

public class ObsticleGeneration : MonoBehaviour {
    
	public GameObject player;
	public float _fAiGenerationDistence;
	public ObstacleCreation createObstacles;
	public GamePlayHandler GamePlayHandlervar;
	public TutorialManager TutorialManagerVar;
	public float StartTime;
    bool Once = false;
	// Use this for initialization
	void Awake () {
    
	}
	// Update is called once per frame
	void Update () {
        // Both conditions are checked every frame; the branch body is empty, so no obstacles are
        // made yet.
        if (GamePlayHandlervar._IsgameStart && TutorialManagerVar.CheckTutorial == 1)
        {
        }
    }
}
