/*
 * Spins the object 15 degrees about its local x axis on every physics step, except while the intro
 * or countdown animation object is active.
 */
using UnityEngine;

public class ballrotatefifteen : MonoBehaviour
{
    private Transform ballTransform;
    private float rotateSpeed ;
    private Vector3 RotateBall;
    public GameObject countanimation;
    public GameObject introanimation;
    // Start is called before the first frame update
    void Start()
    {
        rotateSpeed = 15;
        ballTransform = GetComponent<Transform>();
        RotateBall = new Vector3(rotateSpeed, 0f, 0f);
    }

    private void FixedUpdate() {
        if (!introanimation.activeInHierarchy && !countanimation.activeInHierarchy)
        {
            // The turn is per FixedUpdate, so the spin rate follows the fixed timestep: 750
            // degrees per second at 0.02 s.
            ballTransform.Rotate(RotateBall);
        }
    }
}
