/*
 * On the first launch only, saves BallStatus as 2 and sets a flag, so later launches skip this
 * step.
 */
using UnityEngine;

public class gameOpenFirstTIme : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        if(PlayerPrefs.GetInt("FirtsTImeOpen") == 0)
        {
            PlayerPrefs.SetInt("BallStatus", 2);
            PlayerPrefs.SetInt("FirtsTImeOpen", 1);
        }
    }
}
