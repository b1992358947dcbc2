/*
 * When challenge thirteen is saved as passed, Start shows the reward panel only on the first such
 * load, guarded by a reward-given key, and turns on the pass button on every such load.
 */
using UnityEngine;
using TMPro;


public class CheckChallengeThirteenPass : MonoBehaviour
{
    public GameObject rewardPanel;
    int winstatusinChallenge;
    int rewardgivencheck;
    int countBoth;
    public GameObject PassButton;

    // Start is called before the first frame upda,
    void Start()
    {
        winstatusinChallenge = PlayerPrefs.GetInt("challengePassThirteen");
        rewardgivencheck = PlayerPrefs.GetInt("rewardGivenForChallengeThirteen");

        if (winstatusinChallenge == 1 && rewardgivencheck == 0)
        {

            rewardPanel.SetActive(true);
            PlayerPrefs.SetInt("rewardGivenForChallengeThirteen", 1);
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
        // This method is public and not called in this class; "crystalss" defaults to 0, and each
        // call adds 100, so 700 becomes 800.
        countBoth = PlayerPrefs.GetInt("crystalss", 0);
        countBoth = countBoth + 100;
        PlayerPrefs.SetInt("crystalss", countBoth);
    }
}
