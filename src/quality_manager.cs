/*
 * Holds four public float settings for the Inspector and a private bool; Awake does nothing.
 */
using UnityEngine;

public class quality_manager : MonoBehaviour {

    public float _ipad1deltatimechange;
    public float _ipad1maxdeltatimechange;

    public float _otheripaddeltatimechange;
    public float _otheripadmaxdeltatimechange;


    bool tr;
    void Awake()
    {
    }
}
