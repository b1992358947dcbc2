/*
 * Makes this object follow the target along z only, and logs every frame once it has touched an
 * object tagged "winner".
 */
using UnityEngine;

public class camerastooper : MonoBehaviour
{

    private bool trigercam;
    public Transform target;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        if(trigercam== true)
        {
            Debug.Log("winner");
        }

        // x and y are kept, so sideways and vertical moves of the target don't move this object.
        this.transform.position = new Vector3(this.transform.position.x,
                                              this.transform.position.y,
                                              target.position.z);
        
    }

    private void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "winner")
        {
            trigercam = true;
            Debug.Log("touchcam");

        }
    }
}
