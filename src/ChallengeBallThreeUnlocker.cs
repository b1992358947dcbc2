/*
 * Hides the ball-three panel and its button once the saved progress total is at least 8, and saves
 * a bought key so the panel stays hidden on later loads too.
 */
using UnityEngine;

public class ChallengeBallThreeUnlocker : MonoBehaviour
{
    public GameObject Panel;
    public GameObject hideButton;
    int challengeStatus;
    int wantingnumber;
    int checkstatusofbuy2;
    // Start is called before the first frame update
    void Start()
    {
        challengeStatus = PlayerPrefs.GetInt("savingProgressnumber");
        wantingnumber = 8;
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
            PlayerPrefs.SetInt("ChallengeBallThreebought", 1);
        }
    }

    void checkingBuyItem()
    {
        // Update runs this check first each frame, so an already-bought ball hides the panel even
        // when the total read in Start is below 8.
        checkstatusofbuy2 = PlayerPrefs.GetInt("ChallengeBallThreebought");
        if (checkstatusofbuy2 == 1)
        {
            Panel.SetActive(false);
            hideButton.SetActive(false);
        }

    }
}
