/*
 * Spins the attached object steadily about its own Y axis.
 */
using UnityEngine;

public class newmovingspiral : MonoBehaviour
{
    Transform ballTransform;
    Vector3 RotateBall = new Vector3(0, 2f, 0);

    void Start()
    {
        ballTransform = GetComponent<Transform>(); 
    }

    void Update()
    {
        // Turns two degrees per frame, so at 60 frames per second it turns 120 degrees each
        // second.
        ballTransform.Rotate(RotateBall);
    }
}
