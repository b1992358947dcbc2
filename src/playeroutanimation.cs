/*
 * Hides an effect at start and shows it when a Player-tagged collider enters this trigger. Nothing
 * here hides it again.
 */
using UnityEngine;

public class playeroutanimation : MonoBehaviour
{
    public GameObject effectObject;
    public void Start()
    {
        effectObject.SetActive(false);
    }
    private void OnTriggerEnter(Collider other)
    {
        if(other.gameObject.tag == "Player")
        {   
            effectObject.SetActive(true);
        }
    }
}
