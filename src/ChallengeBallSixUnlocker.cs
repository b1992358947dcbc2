/*
 * Hides the ball-six panel and its button once the saved progress total is at least 15, and saves
 * a bought key so the panel stays hidden on later loads too.
 */
using UnityEngine;

public class ChallengeBallSixUnlocker : MonoBehaviour
{
    public GameObject Panel;
    public GameObject hideButton;
    int challengeStatus;
    int wantingnumber;
    int checkstatusofbuy2;
    // Start is called before the first frame update
    void Start()
    {
        // The total is read only here, so a total raised later in this scene takes effect on the
        // next load; for example, 15 unlocks and 14 does not.
        challengeStatus = PlayerPrefs.GetInt("savingProgressnumber");
        wantingnumber = 15;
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
            PlayerPrefs.SetInt("ChallengeBallSixbought", 1);
        }
    }

    void checkingBuyItem()
    {
        checkstatusofbuy2 = PlayerPrefs.GetInt("ChallengeBallSixbought");
        if (checkstatusofbuy2 == 1)
        {
            Panel.SetActive(false);
            hideButton.SetActive(false);
        }

    }

}
