/*
 * When an object tagged "Mooving" enters this trigger, nudges movingcube along x once by spped
 * times that frame's delta time.
 */
using UnityEngine;

public class springScript : MonoBehaviour
{
    public Transform movingcube;
    public float spped;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    private void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "Mooving")
        {
            movingcube.Translate(spped * Time.deltaTime, 0, 0);
        }
    }
}
