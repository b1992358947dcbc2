using UnityEngine;

public class rotateRevive : MonoBehaviour
{
    Transform ballTransform;
    public float rotateSpeed;
    Vector3 RotateBall;
    // Start is called before the first frame update
    void Start()
    {
        ballTransform = GetComponent<Transform>();

        RotateBall = new Vector3(0, rotateSpeed, 0);
    }

    // Update is called once per frame
    void Update()
    {
        ballTransform.Rotate(RotateBall);
    }
}
