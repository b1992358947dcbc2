/*
 * Attaching this component has no effect, because its Start and Update methods are empty.
 */
using UnityEngine;
public class highscorepanelopenerOne : MonoBehaviour
{
    void Start()
    {
    }

    void Update()
    {
    }
}
