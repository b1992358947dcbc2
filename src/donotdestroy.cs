/*
 * Keeps this object alive across scene loads, starting from its first frame.
 */
using UnityEngine;

public class donotdestroy : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        DontDestroyOnLoad(gameObject);
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
