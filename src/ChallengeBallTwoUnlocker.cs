/*
 * Hides the ball-two panel and its button once the saved progress total is at least 5, and saves a
 * bought key so the panel stays hidden on later loads too.
 */
using UnityEngine;

public class ChallengeBallTwoUnlocker : MonoBehaviour
{
    public GameObject Panel;
    public GameObject hideButton;
    int challengeStatus;
    int wantingnumber;
    int checkstatusofbuy2;
    // Start is called before the first frame update
    void Start()
    {
        // The total is read once, at load, and not refreshed in Update; a stored 5 unlocks and a
        // stored 4 leaves the panel showing.
        challengeStatus = PlayerPrefs.GetInt("savingProgressnumber");
        wantingnumber = 5;
        checkingBuyItem();

    }

    // Update is called once per frame
    void Update()
    {
        checkingBuyItem();
        BuyBallButtonPressed();
    }

    public void BuyBallButtonPressed()
    {
        if (challengeStatus >= wantingnumber)
        {
            Panel.SetActive(false);
            hideButton.SetActive(false);
            PlayerPrefs.SetInt("ChallengeBallTwobought", 1);
        }
    }

    void checkingBuyItem()
    {
        checkstatusofbuy2 = PlayerPrefs.GetInt("ChallengeBallTwobought");
        if (checkstatusofbuy2 == 1)
        {
            Panel.SetActive(false);
            hideButton.SetActive(false);
        }

    }
}
