/*
 * Reads two saved flags when the scene starts. A challenge win shows the pass button. A win not
 * yet rewarded also opens the reward panel once, saving the reward-given flag in the same step.
 * The public rewardAdded method adds 100 to the saved crystal total that the display and unlocker
 * scripts read.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class CheckChallengeTwelvePass : MonoBehaviour
{
    public GameObject rewardPanel;
    int winstatusinChallenge;
    int rewardgivencheck;
    int countBoth;
    public GameObject PassButton;

    // Start is called before the first frame update
    void Start()
    {
        winstatusinChallenge = PlayerPrefs.GetInt("challengePassTwelve");
        rewardgivencheck = PlayerPrefs.GetInt("rewardGivenForChallengeTwelve");
        // The given flag is saved as soon as the panel opens, so the panel shows at most once even
        // if rewardAdded is never called.
        if (winstatusinChallenge == 1 && rewardgivencheck == 0)
        {
            rewardPanel.SetActive(true);
            PlayerPrefs.SetInt("rewardGivenForChallengeTwelve", 1);
        }

        if (winstatusinChallenge == 1)
        {
            PassButton.SetActive(true);
        }
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void rewardAdded()
    {
        // A missing key reads as 0, so a first reward gives 100.
        countBoth = PlayerPrefs.GetInt("crystalss", 0);
        countBoth = countBoth + 100;
        PlayerPrefs.SetInt("crystalss", countBoth);
    }
}
