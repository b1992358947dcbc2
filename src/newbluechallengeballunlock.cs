/*
 * Hides a locked panel and its button when the challengePass int in PlayerPrefs is 1, and then
 * stores newblueballbought = 1. checkingBuyItem re-reads challengePass every frame, so the panel
 * hides as soon as the pass is saved, but the flag write follows only the value read in Start.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using TMPro;
using System.Data;
using Mono.Data.Sqlite;

public class newbluechallengeballunlock : MonoBehaviour {


    public GameObject Panel;
    public GameObject hideButton;
    private float highscorestatus;
    private float itemhighscoreforball;
    private int checkstatusofbuy2;


	void Start () {
        highscorestatus = PlayerPrefs.GetInt("challengePass");
        checkingBuyItem();
    }
	
	
	void Update () {
        checkingBuyItem();
        Buy2BallButtonPressed();
    }


    public void Buy2BallButtonPressed()
    {
        if(highscorestatus == 1)
        {
            Panel.SetActive(false);
            hideButton.SetActive(false);
            PlayerPrefs.SetInt("newblueballbought", 1);
        }
    }


    private void checkingBuyItem()
    {
        checkstatusofbuy2 = PlayerPrefs.GetInt("challengePass");
        if(checkstatusofbuy2 == 1)
        {
            Panel.SetActive(false);
            hideButton.SetActive(false);
        }
    }
}
