/*
 * Hides a locked reward panel and its button once the saved best score reaches 200 and stores the
 * unlock in PlayerPrefs. Every frame, Update re-checks both the stored flag and the threshold.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;
public class highscoretwounlocker : MonoBehaviour
{
    public GameObject Panel;
    public GameObject hideButton;
	private float highscorestatus;
	private float wantingScore;
	private int checkstatusofbuy2;



	void Start()
    {
		// HighScore is read only here, so a best score saved later is seen only when this
		// component starts again. A missing key reads as 0, which stays locked.
		highscorestatus = PlayerPrefs.GetFloat("HighScore");
		wantingScore = 200f;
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
			PlayerPrefs.SetInt("highscoretwobought", 1);
		}
	}


	private void checkingBuyItem()
	{

		checkstatusofbuy2 = PlayerPrefs.GetInt("highscoretwobought");
		if (checkstatusofbuy2 == 1)
		{
			Panel.SetActive(false);
			hideButton.SetActive(false);
		}
	}
}
