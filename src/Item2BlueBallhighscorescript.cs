/*
 * Hides a purchase panel and its button for good once the HighScore float in PlayerPrefs reaches
 * 10, storing blueballbought = 1 so that later runs hide them straight away. HighScore is read
 * only in Start, while Update checks the stored flag and the threshold on every frame.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using TMPro;
using System.Data;
using Mono.Data.Sqlite;

public class Item2BlueBallhighscorescript : MonoBehaviour {


    public GameObject Panel;
    public GameObject hideButton;
    private float highscorestatus;
    private float itemhighscoreforball;
    private int checkstatusofbuy2;


	void Start () {
        highscorestatus = PlayerPrefs.GetFloat("HighScore");
        itemhighscoreforball = 10;
        checkingBuyItem();
    }
	
	void Update () {
        checkingBuyItem();
        BuyBallButtonPressed();
    }


    public void BuyBallButtonPressed()
    {
        if(highscorestatus >= itemhighscoreforball)
        {
            Panel.SetActive(false);
            hideButton.SetActive(false);
            PlayerPrefs.SetInt("blueballbought", 1);
        }
    }


    private void checkingBuyItem()
    {
        checkstatusofbuy2 = PlayerPrefs.GetInt("blueballbought");
        if(checkstatusofbuy2 == 1)
        {
            Panel.SetActive(false);
            hideButton.SetActive(false);
        }
    }
}
