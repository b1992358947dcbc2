/*
 * When it starts, sets ADshownObjectStatus to 1 once ChallengeMAINOpensCount has reached three,
 * for example 3 or 4. Nothing here resets either key.
 */
using UnityEngine;
public class IntADStatusCh : MonoBehaviour
{
    private int ChIntADCount;
    void Start()
    {
        ChIntADCount = PlayerPrefs.GetInt("ChallengeMAINOpensCount");
        if (ChIntADCount >= 3)
        {
            PlayerPrefs.SetInt("ADshownObjectStatus", 1);
        }
    }
}
