using UnityEngine;

public class rotateImage : MonoBehaviour
{
    Transform ballTransform;
    Vector3 RotateBall = new Vector3(0, 0, 1);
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
