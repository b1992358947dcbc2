/*
 * Each frame hides Panel and hideButton if the highscoreOnebought flag is set, and sets that flag
 * itself once the saved high score is at least 100.
 */
using UnityEngine;

public class automaticUnlockChecker : MonoBehaviour
{
    public GameObject Panel;
    public GameObject hideButton;
    private float highscorestatus;
    private float wantingScore;
    private int checkstatusofbuy2;
    void Start()
    {
        // The high score is read only here, so a new record counts only after this component
        // starts again.
        highscorestatus = PlayerPrefs.GetFloat("HighScore");
        wantingScore = 100;
        checkingBuyItem();
    }
    void Update()
    {
        checkingBuyItem();
        BuyBallButtonPressed();
    }
    public void BuyBallButtonPressed()
    {
        if (highscorestatus >= wantingScore)
        {
            Panel.SetActive(false);
            hideButton.SetActive(false);
            PlayerPrefs.SetInt("highscoreOnebought", 1);
        }
    }
    void checkingBuyItem()
    {
        checkstatusofbuy2 = PlayerPrefs.GetInt("highscoreOnebought");
        if (checkstatusofbuy2 == 1)
        {
            Panel.SetActive(false);
            hideButton.SetActive(false);
        }
    }
}
