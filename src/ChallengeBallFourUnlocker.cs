/*
 * Unlocks a reward once saved progress reaches 10. It then hides the reward's panel and button and
 * saves a bought flag. Update re-reads that flag and re-runs the threshold check every frame, so
 * the unlock happens without a click.
 */
using UnityEngine;

public class ChallengeBallFourUnlocker : MonoBehaviour
{
    public GameObject Panel;
    public GameObject hideButton;
    private int challengeStatus;
    private int wantingnumber;
    private int checkstatusofbuy2;
    // Start is called before the first frame update
    void Start()
    {
        // Read only here, so progress saved while this object lives is not seen until Start runs
        // again; a missing key gives 0.
        challengeStatus = PlayerPrefs.GetInt("savingProgressnumber");
        wantingnumber = 10;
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

        // Example: progress of 10 or more unlocks; 9 does not.
        if (challengeStatus >= wantingnumber)
        {


            Panel.SetActive(false);

            hideButton.SetActive(false);


            PlayerPrefs.SetInt("ChallengeBallFourbought", 1);
        }
    }

    void checkingBuyItem()
    {

        checkstatusofbuy2 = PlayerPrefs.GetInt("ChallengeBallFourbought");

        if (checkstatusofbuy2 == 1)
        {



            Panel.SetActive(false);

            hideButton.SetActive(false);


        }



    }
}
