/*
 * Moves the object along world +z at one unit per second, scaled by frame time.
 */
using UnityEngine;

public class forward : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        transform.position += new Vector3(0f, 0f, 1f) * Time.deltaTime;
    }
}
