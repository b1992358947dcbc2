/*
 * Attaching it has no effect, since Start and Update are empty.
 */
using UnityEngine;

public class xscript : MonoBehaviour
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
