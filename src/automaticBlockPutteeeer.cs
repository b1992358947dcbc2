/*
 * On Start, activates exactly one of three blocks chosen at random; the other two keep whatever
 * state they already had.
 */
using UnityEngine;

public class automaticBlockPutteeeer : MonoBehaviour
{
    public GameObject blockOne;
    public GameObject blockTwo;
    public GameObject blockThree;
    private int randomBlock;


    void Start()
    {
        // Integer Random.Range excludes the maximum, so this yields 1, 2 or 3.
        randomBlock = UnityEngine.Random.Range(1, 4);
        if(randomBlock == 1)
        {
           blockOne.SetActive(true);
        }
        if (randomBlock == 2)
        {
            blockTwo.SetActive(true);
        }
        if (randomBlock == 3)
        {
            blockThree.SetActive(true);
        }
    }
}
