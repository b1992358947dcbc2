/*
 * Spins the object 5 degrees about y per frame, so 300 degrees per second at 60 fps.
 */
using UnityEngine;

public class tateCrystalscript : MonoBehaviour
{
    Transform ballTransform;

    Vector3 RotateBall = new Vector3(0, 5, 0);

    // Start is called before the first frame update
    void Start()
    {
        ballTransform = GetComponent<Transform>();
        
    }

    // Update is called once per frame
    void Update()
    {
        ballTransform.Rotate(RotateBall);

    }
}
