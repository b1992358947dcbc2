/*
 * Spins the object 30 degrees about its local x axis on each physics step, only while neither the
 * intro nor the count animation is active; at the default 0.02-second step that is 1500 degrees
 * per second.
 */
using UnityEngine;

public class rotateballscript : MonoBehaviour
{
    Transform ballTransform;
    float rotateSpeed;
    Vector3 RotateBall;

    public GameObject countanimation;
    public GameObject introanimation;
    // Start is called before the first frame update
    void Start()
    {
        rotateSpeed = 30;
        ballTransform = GetComponent<Transform>();

        RotateBall = new Vector3(rotateSpeed, 0, 0);
    }

    void FixedUpdate()
    { 
        if (introanimation.activeInHierarchy == false && countanimation.activeInHierarchy == false)
        {
            ballTransform.Rotate(RotateBall);
        }
    }
}
