/*
 * Slides the object toward x = 0 at 0.1 units per second and stops once x falls below 0.01; an
 * object placed below that never moves.
 */
using UnityEngine;

public class movingCubemodernScript : MonoBehaviour {

    Vector3 startingPosition;
    Transform cachedTransform;

    void Start()
    {
        cachedTransform = transform;
        startingPosition = cachedTransform.position;
    }

    void Update()
    {
        if (cachedTransform.position.x >= 0.01f)
        {
            transform.position += new Vector3(-0.1f * Time.deltaTime, 0, 0);
        }
    }

}
