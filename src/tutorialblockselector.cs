/*
 * Turns on a colored block object when this object's trigger touches a collider with the matching
 * tag, e.g. "reddblock" shows RedBlock. Blocks are only ever activated here, never hidden, so each
 * stays shown for the rest of the scene once touched.
 */
using UnityEngine;

public class tutorialblockselector : MonoBehaviour
{
    public GameObject yellowBlock;
    public GameObject RedBlock;
    public GameObject blueBlock;
    public GameObject cyanBlock;
    public GameObject greenBlock;
    public GameObject pinkBlock;
    public GameObject purpleBlock;
    public GameObject darkgreenBlock;
    public GameObject orangBlock;
    public GameObject whiteBlock;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    private void OnTriggerEnter(Collider other)
    {
        // Tags are compared exactly and case-sensitively, so spellings such as "reddblock" must
        // match the editor tags; an unmatched tag does nothing, and each tag matches at most one
        // check.
        if (other.gameObject.tag == "reddblock")
        {
            RedBlock.SetActive(true);
        }

        if (other.gameObject.tag == "blueblock")
        {
            blueBlock.SetActive(true);
        }
        if (other.gameObject.tag == "greenblock")
        {
            greenBlock.SetActive(true);
        }
        if (other.gameObject.tag == "yellowblock")
        {
            yellowBlock.SetActive(true);
        }
        if (other.gameObject.tag == "pinkblock")
        {
            pinkBlock.SetActive(true);
        }

        if (other.gameObject.tag == "cyanblock")
        {
            cyanBlock.SetActive(true);
        }

        if (other.gameObject.tag == "purpleblock")
        {
            purpleBlock.SetActive(true);
        }
        if (other.gameObject.tag == "darkgreenblock")
        {
            darkgreenBlock.SetActive(true);
        }
        if (other.gameObject.tag == "orangeblock")
        {
            orangBlock.SetActive(true);
        }

        if (other.gameObject.tag == "whiteblock")
        {
            whiteBlock.SetActive(true);
        }
    }
}
