/*
 * Spins the object about its local x axis, in the negative direction, at rotationSpeed degrees per
 * second, via a coroutine that yields every frame.
 */
using System.Collections;
using UnityEngine;

public class tyreRotation : MonoBehaviour {

    public float rotationSpeed;

    Transform myTransform;

    void Start()
    {
        myTransform = transform;

        StartCoroutine(TyreMoving());
    }

    IEnumerator TyreMoving()
    {
        while (true)
        {
            myTransform.Rotate(-Vector3.right * rotationSpeed * Time.deltaTime);
            yield return null;
        }
    }
}
