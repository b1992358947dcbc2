/*
 * Has empty Start and Update methods, so attaching it changes nothing.
 */
using UnityEngine;

public class FINISHEDROTATORSCRIPT : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
