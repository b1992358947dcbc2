/*
 * Shows two new-item markers once highscoreOnebought is 1, and hides them for good after
 * buttonPreessedforstatus saves newhighscoreOneFinished = 1. Both PlayerPrefs keys are polled each
 * Update, and the finished flag always wins over the bought flag.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using TMPro;
using Mono.Data.Sqlite;

public class newiconnotifiersymbol : MonoBehaviour {

    public GameObject newMain;
    public GameObject newhighscoreOne;
    private int highscorestatus;
    private int newFinishedstatsu;


	void Start () {
        highscorestatus = PlayerPrefs.GetInt("highscoreOnebought");
        newFinishedstatsu = PlayerPrefs.GetInt("newhighscoreOneFinished");
        savenewtouched();
        howOrNot();
    }
	

	void Update () {
        highscorestatus = PlayerPrefs.GetInt("highscoreOnebought");
        newFinishedstatsu = PlayerPrefs.GetInt("newhighscoreOneFinished");
        howOrNot();
    }




    public void howOrNot()
    {
        if(newFinishedstatsu == 1)
        {
            newMain.SetActive(false);
            newhighscoreOne.SetActive(false);
        }
        else
        {
            savenewtouched();
        }
    }

    /// <summary>
    /// Only ever activates, so while the item is not bought the markers keep whatever active state
    /// the scene gave them.
    /// </summary>
    private void savenewtouched()
    {
        if(highscorestatus == 1)
        {
            newhighscoreOne.SetActive(true);
            newMain.SetActive(true);
        }
    }

    public void buttonPreessedforstatus()
    {
        PlayerPrefs.SetInt("newhighscoreOneFinished", 1);
        newMain.SetActive(false);
        newhighscoreOne.SetActive(false);
    }
}
