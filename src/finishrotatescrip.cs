/*
 * Spins the object about its local y axis by rotateSpeed degrees each frame, so the turn rate
 * follows the frame rate.
 */
using UnityEngine;

public class finishrotatescrip : MonoBehaviour
{
    Transform ballTransform;
    public float rotateSpeed;
    Vector3 RotateBall;

    // Start is called before the first frame update
    void Start()
    {
        ballTransform = GetComponent<Transform>();
        // The speed is captured once here, so changing it later has no effect.
        RotateBall = new Vector3(0, rotateSpeed, 0);
    }

    // Update is called once per frame
    void Update()
    {
        ballTransform.Rotate(RotateBall);
    }
}
