/*
 * Scales GUI rectangles from a 480x320 layout to the current screen, using 320x480 in portrait.
 * Awake publishes the instance and Start computes the factors, so SetResulution gives scaled
 * results only after Start.
 */
using UnityEngine;

public class ResulutionHelper : MonoBehaviour {

    float widthFactor, heightFactor;

    public static ResulutionHelper instance;

    // Use this for initialization
    void Start()
    {
        // Example: 1920x1080 is landscape, giving a width factor of 4 and a height factor of
        // 3.375.
        if ((float)Screen.width / Screen.height > 1f)
        {
            widthFactor = Screen.width / 480f;
            heightFactor = Screen.height / 320f;
        }
        else
        {
            widthFactor = Screen.width / 320f;
            heightFactor = Screen.height / 480f;
        }
    }

    void Awake()
    {
        instance = this;
    }

    public Rect SetResulution(Rect rect)
    {
        rect = new Rect(rect.x * widthFactor, rect.y * heightFactor, rect.width * widthFactor, rect.height * heightFactor);
        return rect;
    }

}
