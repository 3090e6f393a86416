/*
 * Spawns a copy of the mcam prefab on start, then after Delaytime seconds destroys the object
 * named "Camera 1(Clone)" and then itself.
 */
using UnityEngine;

public class DailyBonusEffectHandler : MonoBehaviour
{
    public GameObject mcam;

    public float StartTime;
    public float Delaytime;

    void Start()
    {
        StartTime = Time.time;

        Instantiate(mcam);
    }

    void Update()
    {
        if (Time.time - StartTime >= Delaytime)
        {

            Destroy(GameObject.Find("Camera 1(Clone)"));
            Destroy(gameObject.transform.gameObject);

        }
    }
}
